/* Stand-in for the two Windows user32 functions Form1_MouseDown calls to drag the window:
   mapped in App.config with <dllmap dll="user32.dll" target="libuser32.so"/>. Both return success. */
int ReleaseCapture(void) { return 1; }

int SendMessage(void *hWnd, int msg, int wParam, int lParam) { return 0; }
