namespace mousehelper7
{
    /// <summary>
    /// One line of a .clicks or .macros file: x,y,buttonState,delta,keyCode[,extra].
    /// </summary>
    public class MouseEvent
    {
        public int X { get; }
        public int Y { get; }
        public string LButton { get; }
        public long Delta { get; }
        public int Sentkey { get; }

        public MouseEvent(int x, int y, string buttonState, long delta, int keyCode, int extra)
        {
            X = x;
            Y = y;
            LButton = buttonState;
            Delta = delta;
            Sentkey = keyCode;
        }
    }
}
