/*
 * Static helpers for a Windows Forms program that create directories, read string values under
 * HKCU and HKLM, write and read text files as UTF-8 or Shift_JIS, XOR text byte by byte, cut
 * substrings and file names out of text, split paths, parse integers and start processes. Most
 * methods share one error pattern: a local strError starts null, is set to "" as the last
 * statement of the try block, and is overwritten with a formatted report when a listed exception
 * is caught. A finally block or trailing check then shows that report in a MessageBox when
 * bShowMessage is true. Callers learn of a failure only through that dialog or through a null, -1,
 * 0 or false result. Downloading runs in a chain: TS_Get_String_FromWebFile calls the private
 * TS_Get_String_FromWebFile2, which opens the URL stream and hands it to the private
 * TS_Get_String_FromStream for Shift_JIS decoding. Every method is static and works only on its
 * arguments, so calls share no state and need no order.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.ComponentModel;

/// <summary>
/// ファイル・ディレクトリ・レジストリ等の操作
/// </summary>
public class ToolSupport
{
	/// <summary>
	/// Pairs extracted text with the position it came from. TS_Get_SubString and
	/// TS_Get_FileName_From_URL both start from strSI null and Index -1, and strSI stays null
	/// whenever no text was extracted, so test strSI for null before using Index.
	/// </summary>
	public struct string_int
	{
		/// <summary>
		/// Extracted text, or null when nothing was extracted or an exception was caught.
		/// </summary>
		public string			strSI;
		/// <summary>
		/// Zero-based position in the source string: in TS_Get_SubString the first character of the
		/// start marker, in TS_Get_FileName_From_URL the first character after the last slash.
		/// </summary>
		public int				Index;
	}

	/// <summary>
	/// Result of TS_Get_File_Paths, returned by value. Every field starts null, and any field not
	/// reached before an exception stays null.
	/// </summary>
	public struct string_path_list
	{
		/// <summary>
		/// ファイルの完全パス
		/// "Path.GetFullPath(path)"等で、得られた値
		/// </summary>
		public string			strFullPath;

		/// <summary>
		/// ディレクトリパス
		/// </summary>
		public string			strDirPath;

		/// <summary>
		/// ファイル名(拡張子除くが)
		/// </summary>
		public string			strFileName;

		/// <summary>
		/// ファイル拡張子
		/// </summary>
		public string			strFileExt;
	}


	/// <summary>
	/// ディレクトリの作成
	/// </summary>
	/// <param name="strDirPath">作りたいディレクトリのフルパス</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	public static void TS_Create_Directory( string strDirPath, bool bShowMessage )
	{
		// This method has no finally block, so an exception type not listed below skips the
		// message check entirely and reaches the caller.
		string strError = null;

		try
		{
			// CreateDirectory also creates every missing parent directory and does nothing when
			// the directory already exists, so calling this on an existing path is not an error
			// and leaves strError as "".
			System.IO.Directory.CreateDirectory( strDirPath );

			strError = "";
		}
		catch( System.IO.PathTooLongException e )
		{
			// PathTooLongException and DirectoryNotFoundException derive from IOException and must
			// stay above its catch, because C# rejects a catch for a derived type placed after its
			// base type.
			strError  = "■System.IO.PathTooLongException\r\n";
			strError += "[comment]:指定したパス、ファイル名、またはその両方がシステム定義の" +
				"最大長を超えています。たとえば、[Windows]ベースのプラットフォームの場合、" +
				"パスの長さは[248]文字未満、ファイル名の長さは[260]文字未満である必要があります。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.DirectoryNotFoundException e )
		{
			strError  = "■System.IO.DirectoryNotFoundException\r\n";
			strError += "[comment]:指定したパスが無効です(割り当てられていないドライブであるなど)。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:[path]によって指定されたディレクトリが、読み取り専用であるか、空ではありません。または名前と位置が[path]" +
				"で指定したのと同一のファイルが存在します。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.UnauthorizedAccessException e )
		{
			strError  = "■System.UnauthorizedAccessException\r\n";
			strError += "[comment]:呼び出し元に必要なアクセス許可がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			// A null path raises ArgumentNullException, which derives from ArgumentException and
			// so lands in this block with the empty-path wording.
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている無効な文字を[1]つ以上含んでいます。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.NotSupportedException e )
		{
			strError  = "■System.NotSupportedException\r\n";
			strError += "[comment]:コロン (:) 文字だけでディレクトリを作成しようとしました\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}

		//メッセージボックス表示する場合
		if( (bShowMessage) && (strError != "") )
		{
			// The return type is void, so this dialog is the only sign of failure. With
			// bShowMessage false a failed create is silent, and the caller learns of it only by
			// checking the directory itself.
			MessageBox.Show( strError, "ディレクトリ作成エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

	}

	/// <summary>
	/// 指定したサブキーの値を検索し、取得。
	/// </summary>
	/// <param name="strKeyPAath">例:"SOFTWARE\\Microsoft\\Internet Explorer\\Main"</param>
	/// <param name="strEntryName">例:"Start Page"</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>string</returns>
	public static string TS_Get_Registry_HKCU_String( string strKeyPAath, string strEntryName, bool bShowMessage )
	{
		// Stays null when the key or the value is missing, and also after a caught exception. The
		// two cases differ only in whether a dialog appears.
		string strText  = null;
		string strError = null;

		try
		{
			//CurrentUserサブキーを開く
			RegistryKey rkCU = Registry.CurrentUser.OpenSubKey( strKeyPAath );

			// OpenSubKey(string) opens read-only and returns null for a missing key, so a missing
			// key is not treated as an error: strError still ends as "" and no dialog shows.
			if( rkCU != null )
			{
				// GetValue returns null for a missing entry, and the null-conditional passes that
				// null on instead of throwing. Non-string values are turned into text by ToString,
				// so a DWORD holding 5 yields "5".
				strText = rkCU.GetValue( strEntryName )?.ToString();
				rkCU.Close();
			}

			strError = "";
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[name]の[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ObjectDisposedException e )
		{
			strError  = "■System.ObjectDisposedException\r\n";
			strError += "[comment]:[RegistryKey]が閉じています。閉じられたキーにはアクセスできません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.Security.SecurityException e )
		{
			strError  = "■System.Security.SecurityException\r\n";
			strError += "[comment]:ユーザーにレジストリキーの読み取りに必要なアクセス許可がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.UnauthorizedAccessException e )
		{
			strError  = "■System.UnauthorizedAccessException\r\n";
			strError += "[comment]:ユーザーに必要なレジストリ権限がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:削除対象としてマークされ、指定された値を格納するRegistryKey。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "ディレクトリ作成エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return strText;
	}

	/// <summary>
	/// 指定したサブキーの値を検索し、取得。
	/// </summary>
	/// <param name="strKeyPAath">例:"SOFTWARE\\Microsoft\\Internet Explorer\\Main"</param>
	/// <param name="strEntryName">例:"Start Page"</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>string</returns>
	public static string TS_Get_Registry_HKLM_String( string strKeyPAath, string strEntryName, bool bShowMessage )
	{
		// Same flow as TS_Get_Registry_HKCU_String, but rooted at HKEY_LOCAL_MACHINE and with its
		// own dialog caption.
		string strText  = null;
		string strError = null;

		try
		{
			//LocalMachineサブキーを開く
			RegistryKey rkLM = Registry.LocalMachine.OpenSubKey( strKeyPAath );

			// A missing key leaves strText null with strError "", so the caller gets null and sees
			// no dialog.
			if( rkLM != null )
			{
				// A missing entry gives null rather than an exception. Any other value kind comes
				// back as its ToString text.
				strText = rkLM.GetValue( strEntryName )?.ToString();
				rkLM.Close();
			}

			strError = "";
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[name]の[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ObjectDisposedException e )
		{
			strError  = "■System.ObjectDisposedException\r\n";
			strError += "[comment]:[RegistryKey]が閉じています。閉じられたキーにはアクセスできません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.Security.SecurityException e )
		{
			strError  = "■System.Security.SecurityException\r\n";
			strError += "[comment]:ユーザーにレジストリキーの読み取りに必要なアクセス許可がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.UnauthorizedAccessException e )
		{
			strError  = "■System.UnauthorizedAccessException\r\n";
			strError += "[comment]:ユーザーに必要なレジストリ権限がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:削除対象としてマークされ、指定された値を格納するRegistryKey。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "レジストリバリューの取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return strText;
	}

	/// <summary>
	/// textファイルを書き込みます
	/// </summary>
	/// <param name="strText">ファイルに書き込みたい内容</param>
	/// <param name="strPath">ファイルのフルパス&名前</param>
	/// <param name="bCodeChange">"strText"を加工するかどうか</param>
	/// <param name="bAddWrite">falseは、新規作成 / trueは、継ぎ足し書き込み true: 予期しない結果が出る場合があります strPathにバイト順序マーク (BOM) 以外の文字が含まれている場合</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>PC上にフォルダとファイルが出来たかどうかを、返す</returns>
	public static bool TS_Write_File( string strText, string strPath, bool bCodeChange, bool bAddWrite, bool bShowMessage )
	{
		// Starts true and is cleared in the finally block whenever strError is not "", so true is
		// returned only when the try block ran to its end.
		bool bPut = true;
		string strError = null;
		// Declared outside the try block so the finally block can close a stream that was opened
		// before a later step threw.
		System.IO.FileStream fs = null;

		try
		{
			//文字コードを生成
			byte[] utfData = System.Text.Encoding.UTF8.GetBytes( strText );


			//strText加工チェック
			if( bCodeChange )
			{
				//それぞれの文字を置き換え
				for( int i = 0; i < utfData.Length; i++ )
				{
					// Each byte is XORed with 60 (0x3C). For "AB" the bytes 0x41, 0x42 become
					// 0x7D, 0x7E, and XORing again with 60 restores them; TS_Read_File with
					// bCodeChange true relies on that. Because 60 has its high bit clear, a byte
					// below 0x80 stays below 0x80.
					utfData[i] ^= 60;
				}
				strText = System.Text.Encoding.UTF8.GetString( utfData );
			}

			//新規ファイルを作成or継ぎ足す
			if( ! bAddWrite )
			{
				// File.Create truncates an existing file or creates a new one, so bAddWrite false
				// replaces the previous contents. In both modes the bytes are written raw, with no
				// byte order mark added.
				fs = System.IO.File.Create( strPath );
			}
			else
			{
				//ファイルを開く
				fs = System.IO.File.OpenWrite( strPath );
				//先頭から末尾に移動
				fs.Seek( 0, System.IO.SeekOrigin.End );
			}

			//書き込む
			fs.Write( utfData, 0, utfData.Length );
			//閉じる
			fs.Close();
			// Reached only after Write and Close succeed. Any earlier throw skips this line and
			// leaves strError as the catch block set it.
			strError = "";
		}
		catch( System.ArgumentOutOfRangeException e )
		{
			strError  = "■System.ArgumentOutOfRangeException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。または[path]" +
				"が読み取り専用のファイルまたはディレクトリを指定しました。[charIndex]、[charCount]" +
				"、または[byteIndex]が[0]未満です。" +
				"または[charIndex]および[charCount]が[chars]内の有効な範囲を示していません。" +
				"または[byteIndex]が[bytes]の有効なインデックスではありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が、長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている" +
				"無効な文字を[1]つ以上含んでいます。" +
				"[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.PathTooLongException e )
		{
			strError  = "■System.IO.PathTooLongException\r\n";
			strError += "[comment]:指定したパス、ファイル名、またはその両方がシステム定義" +
				"の最大長を超えています。たとえば、Windowsベースのプラットフォームの場合、パスの長さは[248]文字未満、ファイル名の長さは[260]文字未満である必要があります。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.DirectoryNotFoundException e )
		{
			strError  = "■System.IO.DirectoryNotFoundException\r\n";
			strError += "[comment]:指定したパスが無効です(割り当てられていないドライブであるなど)。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.FileNotFoundException e )
		{
			// FileNotFoundException derives from IOException, so this block must stay above the
			// IOException catch.
			strError  = "■System.IO.FileNotFoundException\r\n";
			strError += "[comment]:[path]で指定されたファイルが見つかりませんでした。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.NotSupportedException e )
		{
			strError  = "■System.NotSupportedException\r\n";
			strError += "[comment]:[path]の形式が無効です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.UnauthorizedAccessException e )
		{
			strError  = "■System.UnauthorizedAccessException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:I/O エラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//失敗した場合も閉じる
			if( fs != null )
			{
				// This runs after a successful write too. Closing an already closed FileStream
				// raises no error.
				fs.Close();
			}

			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "ファイル書き込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			//エラー発生時(変数に""以外を持つ時は)は、ファイル書き込みに失敗した
			if( strError != "" )
			{
				// An exception type not caught above leaves strError null, which also fails this
				// test. bPut is then set false, but the exception still propagates, so the return
				// below is never reached.
				bPut = false;
			}
		}

		//PC上にフォルダとファイルが出来たかどうかを、返す
		//true なら成功 / false なら失敗
		return bPut;
	}

	/// <summary>
	/// textファイルを書き込みます(Shift-JIS)
	/// </summary>
	/// <param name="strText">ファイルに書き込みたい内容</param>
	/// <param name="strPath">ファイルのフルパス&名前</param>
	/// <param name="bAddWrite">falseは、新規作成 / trueは、継ぎ足し書き込み true: 予期しない結果が出る場合があります strPathにバイト順序マーク (BOM) 以外の文字が含まれている場合</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>PC上にフォルダとファイルが出来たかどうかを、返す</returns>
	public static bool TS_Write_File_SHIFTJIS( string strText, string strPath, bool bAddWrite, bool bShowMessage )
	{
		// Same result rule as TS_Write_File: true only when the try block completed.
		bool bPut = true;
		string strError = null;
		System.IO.FileStream fs = null;

		try
		{
			//utf-8->Sjis
			byte[] sjisData = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( strText );

			//新規ファイルを作成or継ぎ足す
			if( ! bAddWrite )
			{
				// Same create-or-append choice as TS_Write_File. Here the bytes come from the
				// Shift_JIS encoder and no XOR step is applied, so TS_Read_File_SHIFTJIS reads the
				// file back directly.
				fs = System.IO.File.Create( strPath );
			}
			else
			{
				//ファイルを開く
				fs = System.IO.File.OpenWrite( strPath );
				//先頭から末尾に移動
				fs.Seek( 0, System.IO.SeekOrigin.End );
			}

			//書き込む
			fs.Write( sjisData, 0, sjisData.Length );
			//閉じる
			fs.Close();
			// Set only after the Shift_JIS bytes were written and the stream closed.
			strError = "";
		}
		catch( System.ArgumentOutOfRangeException e )
		{
			strError  = "■System.ArgumentOutOfRangeException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。または[path]" +
				"が読み取り専用のファイルまたはディレクトリを指定しました。[charIndex]、[charCount]" +
				"、または[byteIndex]が[0]未満です。" +
				"または[charIndex]および[charCount]が[chars]内の有効な範囲を示していません。" +
				"または[byteIndex]が[bytes]の有効なインデックスではありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が、長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている" +
				"無効な文字を[1]つ以上含んでいます。" +
				"[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.PathTooLongException e )
		{
			strError  = "■System.IO.PathTooLongException\r\n";
			strError += "[comment]:指定したパス、ファイル名、またはその両方がシステム定義" +
				"の最大長を超えています。たとえば、Windowsベースのプラットフォームの場合、パスの長さは[248]文字未満、ファイル名の長さは[260]文字未満である必要があります。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.DirectoryNotFoundException e )
		{
			strError  = "■System.IO.DirectoryNotFoundException\r\n";
			strError += "[comment]:指定したパスが無効です(割り当てられていないドライブであるなど)。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.FileNotFoundException e )
		{
			strError  = "■System.IO.FileNotFoundException\r\n";
			strError += "[comment]:[path]で指定されたファイルが見つかりませんでした。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.NotSupportedException e )
		{
			strError  = "■System.NotSupportedException\r\n";
			strError += "[comment]:[path]の形式が無効です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.UnauthorizedAccessException e )
		{
			strError  = "■System.UnauthorizedAccessException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:I/O エラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//失敗した場合も閉じる
			if( fs != null )
			{
				// Closes a stream left open when Seek or Write threw. A second Close after success
				// raises no error.
				fs.Close();
			}

			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "ファイル書き込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			//エラー発生時(変数に""以外を持つ時は)は、ファイル書き込みに失敗した
			if( strError != "" )
			{
				// Any report, or a null strError from an uncaught exception type, makes the result
				// false.
				bPut = false;
			}
		}

		//PC上にフォルダとファイルが出来たかどうかを、返す
		//true なら成功 / false なら失敗
		return bPut;
	}

	/// <summary>
	/// textファイルを読込み(開き)。
	/// </summary>
	/// <param name="strPath">読込みたいフルパスを含むファイル名</param>
	/// <param name="bCodeChange">"strText"を加工するかどうか/true:暗号化解除(開く時はこれ) / false:暗号化(閉じる時はこれ)</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>textファイルの中身</returns>
	public static string TS_Read_File( string strPath, bool bCodeChange, bool bShowMessage )
	{
		// An empty file yields "", while a caught failure leaves null, so null is the failure
		// signal for callers.
		string strText  = null;
		string strError = null;
		StreamReader sr = null;

		try
		{
			// UTF8 is the fallback. StreamReader still honours a byte order mark at the start of
			// the file and leaves the mark out of the returned text.
			sr = new System.IO.StreamReader( strPath, System.Text.Encoding.UTF8 );

			if( sr != null )
			{
				//読み込む
				strText = sr.ReadToEnd();
				//閉じる
				sr.Close();

				//strText加工チェック
				if( bCodeChange )
				{
					//文字コードを生成
					byte[] utfData = System.Text.Encoding.UTF8.GetBytes( strText );

					//それぞれの文字を置き換え
					for( int i = 0; i < utfData.Length; i++ )
					{
						// Same XOR with 60 as TS_Write_File. It is applied after the file has been
						// decoded and the text re-encoded as UTF-8, so the bytes changed here are
						// the UTF-8 form of the decoded string rather than the raw file bytes.
						utfData[i] ^= 60;
					}
					// The XORed bytes are decoded as UTF-8 again to form the returned string.
					strText = System.Text.Encoding.UTF8.GetString( utfData );
				}
			}

			// Reached only after ReadToEnd and the optional XOR step both finished.
			strError = "";
		}
		catch( System.ArgumentOutOfRangeException e )
		{
			strError  = "■System.ArgumentOutOfRangeException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。または[path]" +
				"が読み取り専用のファイルまたはディレクトリを指定しました。[charIndex]、[charCount]" +
				"、または[byteIndex]が[0]未満です。" +
				"または[charIndex]および[charCount]が[chars]内の有効な範囲を示していません。" +
				"または[byteIndex]が[bytes]の有効なインデックスではありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が、長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている" +
				"無効な文字を[1]つ以上含んでいます。" +
				"[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.DirectoryNotFoundException e )
		{
			strError  = "■System.IO.DirectoryNotFoundException\r\n";
			strError += "[comment]:指定したパスが無効です(割り当てられていないドライブであるなど)。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.FileNotFoundException e )
		{
			strError  = "■System.IO.FileNotFoundException\r\n";
			strError += "[comment]:[path]で指定されたファイルが見つかりませんでした。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.NotSupportedException e )
		{
			strError  = "■System.NotSupportedException\r\n";
			strError += "[comment]:[path]の形式が無効です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.OutOfMemoryException e )
		{
			strError  = "■System.IO.OutOfMemoryException\r\n";
			strError += "[comment]:返される文字列用のバッファを割り当てるためにはメモリが不足しています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:I/O エラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//失敗した場合も閉じる
			if( sr != null )
			{
				// Reached even after the reader was already closed in the try block. A second
				// Close raises no error.
				sr.Close();
			}

			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "ファイル読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return strText;
	}

	/// <summary>
	/// textファイルを読込み(開き)。
	/// </summary>
	/// <param name="strPath">読込みたいフルパスを含むファイル名</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>textファイルの中身</returns>
	public static string TS_Read_File_SHIFTJIS( string strPath, bool bShowMessage )
	{
		// Null on any caught failure, and "" for an empty file.
		string strText  = null;
		string strError = null;
		StreamReader sr = null;

		try
		{
			// Decodes as Shift_JIS unless a byte order mark at the start of the file names another
			// encoding. No XOR step is applied, matching TS_Write_File_SHIFTJIS.
			sr = new System.IO.StreamReader( strPath, System.Text.Encoding.GetEncoding( "shift_jis" ) );

			if( sr != null )
			{
				//読み込む
				strText = sr.ReadToEnd();
				//閉じる
				sr.Close();
			}
			strError = "";
		}
		catch( System.ArgumentOutOfRangeException e )
		{
			strError  = "■System.ArgumentOutOfRangeException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。または[path]" +
				"が読み取り専用のファイルまたはディレクトリを指定しました。[charIndex]、[charCount]" +
				"、または[byteIndex]が[0]未満です。" +
				"または[charIndex]および[charCount]が[chars]内の有効な範囲を示していません。" +
				"または[byteIndex]が[bytes]の有効なインデックスではありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が、長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている" +
				"無効な文字を[1]つ以上含んでいます。" +
				"[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.DirectoryNotFoundException e )
		{
			strError  = "■System.IO.DirectoryNotFoundException\r\n";
			strError += "[comment]:指定したパスが無効です(割り当てられていないドライブであるなど)。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.FileNotFoundException e )
		{
			strError  = "■System.IO.FileNotFoundException\r\n";
			strError += "[comment]:[path]で指定されたファイルが見つかりませんでした。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.NotSupportedException e )
		{
			strError  = "■System.NotSupportedException\r\n";
			strError += "[comment]:[path]の形式が無効です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.OutOfMemoryException e )
		{
			strError  = "■System.IO.OutOfMemoryException\r\n";
			strError += "[comment]:返される文字列用のバッファを割り当てるためにはメモリが不足しています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:I/O エラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//失敗した場合も閉じる
			if( sr != null )
			{
				sr.Close();
			}

			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "ファイル読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return strText;
	}

	/// <summary>
	/// 文字列を暗号化or暗号化解除する
	/// </summary>
	/// <param name="strOldText">変換前の文字列</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>暗号化or暗号化解除した結果を出力する</returns>
	public static string TS_Code_String( string strOldText, bool bShowMessage )
	{
		// Returns null on a caught failure. A null input makes GetBytes throw
		// ArgumentNullException, which is caught below.
		string strNewText = null;
		string strError   = null;

		try
		{
			//文字コードを生成
			byte[] utfData = System.Text.Encoding.UTF8.GetBytes( strOldText );

			//それぞれの文字を置き換え
			for( int i = 0; i < utfData.Length; i++ )
			{
				// Applying this method twice to ASCII text gives back the original: "AB" becomes
				// "}~" and then "AB" again, because each byte is XORed with 60 both times.
				utfData[i] ^= 60;
			}

			// The changed bytes are decoded as UTF-8 to form the result string.
			strNewText = System.Text.Encoding.UTF8.GetString( utfData );

			strError = "";
		}
		catch( System.ArgumentOutOfRangeException e )
		{
			strError  = "■System.ArgumentOutOfRangeException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。または[path]" +
				"が読み取り専用のファイルまたはディレクトリを指定しました。[charIndex]、[charCount]" +
				"、または[byteIndex]が[0]未満です。" +
				"または[charIndex]および[charCount]が[chars]内の有効な範囲を示していません。" +
				"または[byteIndex]が[bytes]の有効なインデックスではありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が、長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている" +
				"無効な文字を[1]つ以上含んでいます。" +
				"[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "文字列変換エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return strNewText;
	}

	/// <summary>
	/// 部分文字列を取得
	/// </summary>
	/// <param name="strText">目的の文字列が入っている文字列</param>
	/// <param name="strStart">指定文字列 例:"Right("</param>
	/// <param name="strEnd">指定文字列 例:")"</param>
	/// <param name="iStartPos">目的の文字列がある位置(基本的に0)</param>
	/// <param name="bInStartString">意図した文字列の始まりに、分かっている文字列を含めるか</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>部分文字列を取得</returns>
	public static string_int TS_Get_SubString( string strText, string strStart, string strEnd,
									int iStartPos, bool bInStartString, bool bShowMessage )
	{
		// Starts as the not-found result. It changes only when both markers are found with at
		// least one character between them.
		string_int si;
		si.strSI = null;
		si.Index = -1;

		string strError = null;

		try
		{
			// Any null argument, or an iStartPos at or past the end, keeps the not-found result,
			// so an empty strText always yields not-found. A negative iStartPos passes this guard
			// and makes IndexOf throw ArgumentOutOfRangeException, which is caught below.
			if( (strText != null) && (strStart != null) && (strEnd != null)
				&& ( iStartPos < strText.Length ) )
			{
				// The first occurrence of strStart at or after iStartPos is used. Later
				// occurrences are ignored.
				int iStart = strText.IndexOf( strStart, iStartPos );
				// The end search starts one past the first character of the start marker. When
				// strStart is missing, iStart is -1, the search runs from 0, and the test below
				// rejects the result.
				int iEnd   = strText.IndexOf( strEnd, iStart + 1 );

				// Requiring iEnd to lie strictly beyond the end of strStart rejects an empty
				// match. In "Right()" the ")" sits at index 6, which equals 0 + 6, so nothing is
				// returned.
				if( (iStart >= 0) &&
					(iEnd > iStart + strStart.Length) )
				{
					// Index records where the start marker begins, whichever mode is used for the
					// text.
					si.Index = iStart;

					int iS = 0;
					int iL = 0;

					if( ! bInStartString )
					{
						// Worked case: for "a Right(x) b" with "Right(" and ")", iStart is 2 and
						// iEnd is 9, so iS = 8, iL = 1 and the result is "x".
						iS = iStart + strStart.Length;
						iL = iEnd - iS;
					}
					else
					{
						// With the start marker included, the same input gives iS 2, iL 7 and
						// "Right(x". The end marker is never part of the result.
						iS = iStart;
						iL = iEnd - iS;
					}
					si.strSI = strText.Substring( iS, iL );
				}
			}

			strError = "";
		}
		catch( System.ArgumentOutOfRangeException e )
		{
			strError  = "■System.ArgumentOutOfRangeException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。または[path]" +
				"が読み取り専用のファイルまたはディレクトリを指定しました。[charIndex]、[charCount]" +
				"、または[byteIndex]が[0]未満です。" +
				"または[charIndex]および[charCount]が[chars]内の有効な範囲を示していません。" +
				"または[byteIndex]が[bytes]の有効なインデックスではありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が、長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている" +
				"無効な文字を[1]つ以上含んでいます。" +
				"[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "部分文字列抽出エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return si;
	}

	/// <summary>
	/// URLからファイル名だけを取得
	/// </summary>
	/// <param name="strData">ファイルのフルパス</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>URLからファイル名だけを取得</returns>
	public static string_int TS_Get_FileName_From_URL( string strData, bool bShowMessage )
	{
		// Starts as the not-found result, returned unchanged for a null strData.
		string_int si;
		si.strSI = null;
		si.Index = -1;
		string strError = null;

		try
		{
			if( strData != null )
			{
				si.Index = strData.LastIndexOf( "/", strData.Length ) + 1;
				// A string ending in "/" gives Index equal to Length, so strSI stays null while
				// Index keeps that value instead of -1.
				if( si.Index < strData.Length )
				{
					si.strSI = strData.Substring( si.Index );
				}
			}

			strError = "";
		}
		catch( System.ArgumentOutOfRangeException e )
		{
			strError  = "■System.ArgumentOutOfRangeException\r\n";
			strError += "[comment]:呼び出し元に、必要なアクセス許可がありません。または[path]" +
				"が読み取り専用のファイルまたはディレクトリを指定しました。[charIndex]、[charCount]" +
				"、または[byteIndex]が[0]未満です。" +
				"または[charIndex]および[charCount]が[chars]内の有効な範囲を示していません。" +
				"または[byteIndex]が[bytes]の有効なインデックスではありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[path]が、長さが[0]の文字列であるか、空白" +
				"しか含んでいないか、または[InvalidPathChars]で定義されている" +
				"無効な文字を[1]つ以上含んでいます。" +
				"[name]が許容される最大長(255文字)を超えています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "URL→ファイルパス抽出エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return si;
	}

	/// <summary>
	/// 終了部分の文字列を生成
	/// </summary>
	/// <param name="strText">元データ</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>終了部分の文字列</returns>
	public static string TS_Get_EndDelimiter( string strText, bool bShowMessage )
	{
		string strNewText = null;
		string strError   = null;

		// A null input skips the try block entirely and returns null without any dialog.
		if( strText != null )
		{
			try
			{
				// Every "<" gains a slash, so "<td>" becomes "</td>" and "<b><i>" becomes
				// "</b></i>". Text that already reads "</x>" would become "<//x>".
				strNewText = strText.Replace( "<", "</" );

				strError = "";
			}
			catch( System.ArgumentNullException e )
			{
				strError  = "■System.ArgumentNullException\r\n";
				strError += "[comment]:[null]参照。\r\n";
				strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
			}
			catch( System.ArgumentException e )
			{
				strError  = "■System.ArgumentException\r\n";
				strError += "[comment]:[空の文字列( )です。\r\n";
				strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
			}
			finally
			{
				//メッセージボックス表示する場合
				if( (bShowMessage) && (strError != "") )
				{
					MessageBox.Show( strError, "文字列置換エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}
		return strNewText;
	}

	/// <summary>
	/// webクライントを使ってオープンして、文字列として取得
	/// </summary>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>文字列</returns>
	public static string TS_Get_String_FromWebFile( System.Net.WebClient web, string strURL, bool bShowMessage )
	{
		//戻り値を返す
		string strText = null;

		// Any exception escaping TS_Get_String_FromWebFile2, including one thrown from its finally
		// block, is swallowed here. strText then stays null, so callers see only null on failure.
		try
		{
			if( bShowMessage )
			{
				strText = TS_Get_String_FromWebFile2( web, strURL, true );
			}
			else
			{
				strText = TS_Get_String_FromWebFile2( web, strURL, false );
			}
		}
		catch
		{
			//ダイアログは、TS_Get_String_FromWebFile2() 内表示する
		}

		// Null for a null URL, a failed open, a failed read or a swallowed exception.
		return strText;
	}

	/// <summary>
	/// webクライントを使ってオープンして、文字列として取得
	/// </summary>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>文字列</returns>
	private static string TS_Get_String_FromWebFile2( System.Net.WebClient web, string strURL, bool bShowMessage )
	{
		string strError	 = null;
		string strText   = null;
		Stream sFile	 = null;

		// A null strURL skips everything, so the method returns null without opening anything or
		// showing a dialog.
		if( strURL != null )
		{
			try
			{
				//指定した URI（Uniform Resource Identifier）を開いて、データを読み取るための 読み込み専用ストリームを返す
				sFile = web.OpenRead( strURL );

				// Set only when OpenRead returned a stream. The finally block reads the stream
				// only in this case.
				strError = "";
			}
			catch( System.Net.WebException e )
			{
				// WebException covers an unreachable host, an HTTP error status or a failed
				// transfer reported by WebClient.
				strError  = "■System.Net.WebException\r\n";
				strError += "[comment]:URI が無効です。またはデータのダウンロード中にエラーが発生しました。\r\n";
				strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
			}
			catch( System.Exception e )
			{
				// Catch-all for every other exception type, so strError is never left null here. A
				// null web argument lands in this block as NullReferenceException.
				strError  = "■" + e.GetType().ToString() + "\r\n";
				strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
			}
			finally
			{
				//メッセージボックス表示する場合
				if( (bShowMessage) && (strError != "") )
				{
					// This dialog reports only OpenRead failures. The read that follows always
					// passes true to TS_Get_String_FromStream, so a decoding or stream failure
					// shows its own dialog even when bShowMessage is false.
					MessageBox.Show( strError, "webファイル情報取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}

				//エラー発生時(変数に""以外を持つ時は)は、webファイル情報取得エラーなので、処理そのものをしない
				if( strError == "" )
				{
					//ストリームから文字列を取得
					strText = TS_Get_String_FromStream( sFile, true );

					//閉じる
					sFile.Close();
				}
			}
		}

		// Whatever TS_Get_String_FromStream produced, or null when the URL was null or the open
		// failed.
		return strText;
	}

	/// <summary>
	///  / Description: 指定されたストリームから文字列を取得する
	/// </summary>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>文字列</returns>
	private static string TS_Get_String_FromStream( System.IO.Stream stream, bool bShowMessage )
	{
		// A null stream makes the StreamReader constructor throw ArgumentNullException, and a
		// stream that cannot be read gives ArgumentException. Both are reported, and null is
		// returned.
		string strError	  = null;
		string strText    = null;
		StreamReader sr   = null;

		try
		{
			//Streamの割り当て(UTF-8にするべきだが、shift_jis順調に動いたので、そのままにしていた。
			sr = new System.IO.StreamReader( stream, System.Text.Encoding.GetEncoding("Shift_JIS") );

			// StreamReader.Close also closes the underlying stream, so the caller's later Close on
			// that stream finds it already closed and raises no error.
			if( sr != null )
			{
				//読込み
				strText = sr.ReadToEnd();
				//閉じる
				sr.Close();
			}

			// Reached only after the whole stream was read and decoded.
			strError = "";
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[stream]が読み取りをサポートしていません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.DirectoryNotFoundException e )
		{
			strError  = "■System.IO.DirectoryNotFoundException\r\n";
			strError += "[comment]:指定したパスが無効です(割り当てられていないドライブであるなど)。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.FileNotFoundException e )
		{
			strError  = "■System.IO.FileNotFoundException\r\n";
			strError += "[comment]:指定されたファイルが見つかりませんでした。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.NotSupportedException e )
		{
			strError  = "■System.NotSupportedException\r\n";
			strError += "[comment]:形式が無効です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.OutOfMemoryException e )
		{
			strError  = "■System.IO.OutOfMemoryException\r\n";
			strError += "[comment]:返される文字列用のバッファを割り当てるためにはメモリが不足しています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:I/Oエラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "Stream情報取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return strText;
	}

	/// <summary>
	/// ファイルの各情報を取得
	/// </summary>
	/// <param name="strPath">ファイルパス</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>string型リスト</returns>
	public static string_path_list TS_Get_File_Paths( string strPath, bool bShowMessage )
	{
		// Every field starts null, so a path that GetFullPath rejects returns an all-null struct.
		string_path_list strList;
		strList.strFullPath = null;
		strList.strDirPath  = null;
		strList.strFileName = null;
		strList.strFileExt  = null;

		string strError = null;

		// GetFullPath resolves a relative path against the current directory, but the other three
		// fields are taken from strPath as given. For "sub\\log.txt", strDirPath is "sub",
		// strFileName is "log" and strFileExt is ".txt", and only strFullPath is absolute.
		// GetExtension keeps the dot and gives "" when there is none.
		try
		{
			//ファイルの完全パスを取得
			strList.strFullPath = Path.GetFullPath( strPath );
			//ディレクトリを取得
			strList.strDirPath  = Path.GetDirectoryName( strPath );
			//ファイル名を取得(拡張子を除く)
			strList.strFileName = Path.GetFileNameWithoutExtension( strPath );
			//拡張子を取得
			strList.strFileExt  = Path.GetExtension( strPath );

			// Reached only when all four path parts were computed.
			strError = "";
		}
		catch( System.IO.PathTooLongException e )
		{
			strError  = "■System.IO.PathTooLongException\r\n";
			strError += "[comment]:指定したパス、ファイル名、またはその両方がシステム定義の" +
				"最大長を超えています。たとえば、[Windows]ベースのプラットフォームの場合、" +
				"パスの長さは[248]文字未満、ファイル名の長さは[260]文字未満である必要があります。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[stream]が読み取りをサポートしていません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.FileNotFoundException e )
		{
			strError  = "■System.IO.FileNotFoundException\r\n";
			strError += "[comment]:指定されたファイルが見つかりませんでした。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.NotSupportedException e )
		{
			strError  = "■System.NotSupportedException\r\n";
			strError += "[comment]:形式が無効です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.IO.IOException e )
		{
			strError  = "■System.IO.IOException\r\n";
			strError += "[comment]:I/Oエラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.Security.SecurityException e )
		{
			strError  = "■System.Security.SecurityException\r\n";
			strError += "[comment]:ユーザーに読み取りに必要なアクセス許可がありません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "パス情報取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		//それを返す
		return strList;
	}

	/// <summary>
	/// 文字列から、int値を取得
	/// </summary>
	/// <param name="strData">文字列</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	/// <returns>値としてのintを返す</returns>
	public static int TS_Get_Int_From_String( string strData, bool bShowMessage )
	{
		string strError = null;
		// 0 is also the result of every caught failure, so a returned 0 cannot tell the text "0"
		// apart from unparseable text.
		int iint = 0;

		try
		{
			// Int32.Parse uses the current culture and allows surrounding white space and a
			// leading sign. " -42 " gives -42, while "1.5" throws FormatException and "2147483648"
			// throws OverflowException, each leaving 0.
			iint = Int32.Parse( strData );

			strError = "";
		}
		catch( System.ArgumentNullException e )
		{
			strError  = "■System.ArgumentNullException\r\n";
			strError += "[comment]:[null]参照。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:[stream]が読み取りをサポートしていません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.FormatException e )
		{
			strError  = "■System.FormatException\r\n";
			strError += "[comment]:必要に応じて追加されるマイナス記号と、それに続く[0]から[9]" +
				"の一連の数字以外の要素が含まれています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.OverflowException e )
		{
			strError  = "■System.OverflowException\r\n";
			strError += "[comment]:[MinValue]未満の数値か、[MaxValue]より大きい数値を表しています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "文字列→数値変換エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		return iint;
	}

	/// <summary>
	/// URL以外のプロセスを開始
	/// </summary>
	/// <param name="p">プロセスのインスタンス</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	public static void TS_Process_Start( Process p, bool bShowMessage )
	{
		string strError = null;

		// Only a FileName that File.Exists finds as an existing file is started. A URL, or a bare
		// program name the shell would find through the search path, is reported as missing
		// instead.
		try
		{
			//ファイルがあるか
			if( System.IO.File.Exists( p.StartInfo.FileName ) )
			{
				if( p.StartInfo.FileName != null && p.StartInfo.FileName != "" )
				{
					// Start uses the StartInfo already set up on p, so the caller must fill in
					// FileName and any arguments before calling. The boolean result of Start is
					// discarded.
					p.Start();
				}
				else
				{
					MessageBox.Show( "ファイル名がありません。", "アプリケーション起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
			else
			{
				// This missing-file dialog is separate from the exception report. strError still
				// ends as "", so the finally block adds no second dialog.
				if( bShowMessage )
				{
					MessageBox.Show( "["+ p.StartInfo.FileName.ToString() + "]ファイルがありません。", "アプリケーション起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}

			// Set after the start or the missing-file branch, so only a thrown exception leaves a
			// report.
			strError = "";
		}
		catch( System.ObjectDisposedException e )
		{
			strError  = "■System.ObjectDisposedException\r\n";
			strError += "[comment]:プロセス オブジェクトが既に破棄されています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ComponentModel.Win32Exception e )
		{
			strError  = "■System.ComponentModel.Win32Exception\r\n";
			strError += "[comment]:関連付けられたファイルを開くときにエラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.InvalidOperationException e )
		{
			strError  = "■System.InvalidOperationException\r\n";
			strError += "[comment]:[Process]コンポーネントの[StartInfo]でファイル名が指定されていません。" +
				"または、[StartInfo]プロパティの[ProcessStartInfo.UseShellExecute]メンバが[true]で、" +
				"[ProcessStartInfo.RedirectStandardInput]、[ProcessStartInfo.RedirectStandardOutput]、" +
				"または[ProcessStartInfo.RedirectStandardError]が[true]です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "URL→ファイルパス抽出エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
	}

	/// <summary>
	/// URLに関するプロセスを開始
	/// </summary>
	/// <param name="strURL">URL文字列</param>
	/// <param name="bShowMessage">メッセージ表示するかどうかtrue:メッセージ表示 false:そのまま</param>
	public static void TS_Process_URL_Start( string strURL, bool bShowMessage )
	{
		string strError = null;

		// The string is passed to Process.Start(string) unchanged, and the Process object it
		// returns is discarded. Nothing here waits for or tracks the started program.
		try
		{
			//URLを開く
			System.Diagnostics.Process.Start( strURL );

			// Reached only when Process.Start returned without throwing.
			strError = "";
		}
		catch( System.ObjectDisposedException e )
		{
			strError  = "■System.ObjectDisposedException\r\n";
			strError += "[comment]:プロセス オブジェクトが既に破棄されています。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ArgumentException e )
		{
			strError  = "■System.ArgumentException\r\n";
			strError += "[comment]:読み取りをサポートしていません。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.ComponentModel.Win32Exception e )
		{
			strError  = "■System.ComponentModel.Win32Exception\r\n";
			strError += "[comment]:関連付けられたファイルを開くときにエラーが発生しました。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		catch( System.InvalidOperationException e )
		{
			strError  = "■System.InvalidOperationException\r\n";
			strError += "[comment]:[Process]コンポーネントの[StartInfo]でファイル名が指定されていません。" +
				"または、[StartInfo]プロパティの[ProcessStartInfo.UseShellExecute]メンバが[true]で、" +
				"[ProcessStartInfo.RedirectStandardInput]、[ProcessStartInfo.RedirectStandardOutput]、" +
				"または[ProcessStartInfo.RedirectStandardError]が[true]です。\r\n";
			strError += "[Message]:" + e.Message + "\r\n[Source]:" + e.Source;
		}
		finally
		{
			//メッセージボックス表示する場合
			if( (bShowMessage) && (strError != "") )
			{
				MessageBox.Show( strError, "URL→ファイルパス抽出エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
	}
}
