/* Stand-in for the two user32 calls that FrmMain makes (Mono has no user32).
   Nothing sends WM_HOTKEY here; both calls only report success. */
int RegisterHotKey(void *hWnd, int id, unsigned int modifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}
