using UnityEngine;

public class CharacterFlipInfo {

    public CharacterFlipInfo(Transform transform) {
        InitialLeft = transform.forward / 2f;
        InitialRight = transform.right / 2f;
    }

    /// <summary>
    /// If the character direction should be inverted.
    /// </summary>
    public bool InvertDirection { get; set; }

    /// <summary>
    /// The direction horizontal and vertically the character should move.
    /// Both directions can be either -1 or 1.
    /// </summary>
    public Vector2Int Direction { get; private set; }

    /// <summary>
    /// The initial (at the start of the level) rotation the character had for left.
    /// </summary>
    public Vector3 InitialLeft { get; private set; }

    /// <summary>
    /// The initial (at the start of the level) rotation the character had for right.
    /// </summary>
    public Vector3 InitialRight { get; private set; }

    /// <summary>
    ///  The transform rotation the character should head to left.
    ///  This does not depend on <see cref="InvertDirection"/>.
    /// </summary>
    public Vector3 Left { get; private set; }
    
    /// <summary>
    /// The transform rotation the character should head to right.
    /// This does not depend on <see cref="InvertDirection"/>.
    /// </summary>
    public Vector3 Right { get; private set; }

    /// <summary>
    /// If <see cref="Direction.x"/> is -1 it'll be equal to <see cref="Left"/>,
    /// otherwise it'll be equal to <see cref="Right"/>.
    /// </summary>
    public Vector3 Forward { get; private set; }

    /// <summary>
    /// If <see cref="Direction.x"/> is -1 it'll be equal to <see cref="Right"/>,
    /// otherwise it'll be equal to the negated <see cref="Left"/>.
    /// </summary>
    public Vector3 RotationAxis { get; private set; }

    /// <summary>
    /// The position offset by <see cref="Forward"/> and by <see cref="Vector3.up" /> times 0.25
    /// in the vertical direction of <see cref="Direction.y"/>.
    /// </summary>
    public Vector3 RotationPivot { get; private set; }

    public void Update(Vector3 position, int horizontalDirection, int verticalDirection) {
        if (InvertDirection) {
            horizontalDirection = horizontalDirection == 1 ? -1 : 1;
        }
        Direction = new Vector2Int(horizontalDirection, verticalDirection);

        Left = Direction.y == -1 ? -InitialRight : InitialLeft;
        Right = Direction.y == -1 ? -InitialLeft : InitialRight;

        Forward = Direction.x == -1 ? Left : Right;
        RotationAxis = Direction.x == -1 ? Right : -Left;
        RotationPivot = position + (Direction.x == -1 ? Left : Right) + Vector3.up * 0.25f * Direction.y;
    }
}
