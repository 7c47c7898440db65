/// <summary>
/// Concrete damage-taking block that adds nothing to the inherited Damagable behaviour.
/// </summary>
public class Box : Damagable
{

}
