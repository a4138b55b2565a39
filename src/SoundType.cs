/// <summary>
/// Button sounds; ButtonSound plays the clip whose name equals the value's name.
/// </summary>
public enum SoundType
{
    Heavy,
    Light
}
