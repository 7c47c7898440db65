/// <summary>
/// Tween stop actions, from completing interpolation with a finish callback to Nothing.
/// </summary>
public enum TweenStopAction {
	CompleteInterpolationMakeFinishCallback,
	MakeFinishCallback,
	Nothing
}
