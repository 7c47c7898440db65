/*
 * Something a flip can hit; damageDirection (±1) is the side it was hit from.
 */
public interface IDamagable
{
    void TakeDamage(int damageDirection);
}
