/*
 * Stand-in for Windows' winmm.dll, built as libwinmm.so for Mono.
 * Only the two calls HighResTimer makes: there is no system timer resolution to raise here,
 * so both do nothing and return 0 (TIMERR_NOERROR).
 */
unsigned int timeBeginPeriod(unsigned int uPeriod) { (void)uPeriod; return 0; }
unsigned int timeEndPeriod(unsigned int uPeriod) { (void)uPeriod; return 0; }
