/*
 * Stand-in for the one function of Windows' user32.dll that the programs call and Mono's own
 * user32 (libMonoSupportW, which has SendMessageA) lacks: ReleaseCapture, called before the header
 * drag sends WM_NCLBUTTONDOWN. Nothing holds a Windows mouse capture here, so it only reports
 * success; moving the window is left to the window manager. Mapped in each program's .config
 * (the dllmap is in the README).
 */
int ReleaseCapture(void)
{
	return 1;
}
