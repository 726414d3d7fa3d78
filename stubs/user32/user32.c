/* Stand-in for the Windows desktop's user32, which Mono has not got (EntryPointNotFoundException).
 * Built next to WeldApp.exe as libuser32.dll.so, the name Mono looks up for "user32.dll".
 * It answers that the hot key could not be registered, as Windows does for a key already taken. */
int RegisterHotKey(void *hWnd, int id, int fsModifiers, int vk)
{
    return 0;
}
