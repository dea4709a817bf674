// Stand-in for FingerGestures' FingerDownEvent (a parameter type).
public class FingerDownEvent
{
}
