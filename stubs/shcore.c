/* Stand-in for Windows' shcore.dll, built as libshcore.so beside the exe when not on Windows.
   SetProcessDpiAwareness answers S_OK and changes nothing. */
int SetProcessDpiAwareness(int value)
{
    return 0;
}
