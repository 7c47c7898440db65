/*
 * Something the character stands on and interacts with by tapping, such as mud (tap to withdraw).
 */
public interface IInteractable
{
    InteractableType InteractableType { get; }

    void InteractStart();
    void Interact();
    void InteractEnd();
}

public enum InteractableType
{
    Mud
}
