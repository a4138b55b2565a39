/// <summary>
/// Golf clubs; BallHitter matches the club objects and hit clips by the value's name.
/// </summary>
public enum Stick
{
    Drive,
    Putter
}
