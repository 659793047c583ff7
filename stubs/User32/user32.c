/*
 * Stand-in for Windows' user32.dll SendMessage, which KPIReportForm calls to set the tab stops
 * of a list box (LB_SETTABSTOPS). Mono's Windows Forms draws its list boxes itself and has no
 * window to send the message to, so the message is accepted and has no effect.
 * RptPracticeDiagnostic.dll.config maps user32.dll to this library under Mono.
 */
int SendMessage(int hWnd, int msg, int wParam, int *lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}
