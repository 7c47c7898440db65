/// <summary>
/// Tween states: Running is 0, Paused is 1, Stopped is 2.
/// </summary>
public enum TweenState {
	Running,
	Paused,
	Stopped
}
