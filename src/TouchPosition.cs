/// <summary>
/// Nine touch regions: top, middle and bottom, each also split left and right.
/// </summary>
public enum TouchPosition { Top, Middle, Bottom, TopLeft,TopRight, MiddleLeft ,MiddleRight, BottomLeft,BottomRight }
