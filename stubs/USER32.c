/* Stand-in for Windows' USER32.dll, which Mono does not have: built as libUSER32.so beside the
   exes. There are no other windows here, so FindWindow finds none and SendMessage does nothing. */
void *FindWindow(const char *lpClassName, const char *lpWindowName) { return 0; }
unsigned int SendMessage(void *hWnd, int msg, void *wParam, void *lParam) { return 0; }
