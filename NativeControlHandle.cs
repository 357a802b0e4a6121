/// <summary>
/// The native object that receives a control's handle notifications: 101 created, 102 destroyed.
/// </summary>
public struct NativeControlHandle
{
	public int code;
}
