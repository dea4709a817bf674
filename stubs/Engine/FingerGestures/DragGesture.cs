// Stand-in for FingerGestures' DragGesture (a parameter type).
public class DragGesture
{
}
