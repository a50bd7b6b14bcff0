/* Stand-in for the Windows key-state function GetAsyncKeyState (user32): not the real function. The stand-in
   host takes its input as typed lines from standard input, not from a keyboard it polls, so no key is ever
   down between two polls: the state is 0. */
short GetAsyncKeyState(int vKey)
{
    (void)vKey;
    return 0;
}
