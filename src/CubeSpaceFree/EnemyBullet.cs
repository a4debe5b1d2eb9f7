/*
 * Subclass of Bullet that adds no members, inheriting OnBecameInvisible while giving enemy shots
 * their own component type.
 */
namespace CubeSpaceFree
{
    public class EnemyBullet : Bullet
    {
    }
}
