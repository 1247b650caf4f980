// The host's part that the example and the tests share: a zombie with its head child, built in
// code as the level's zombie prefab holds it. Textures and clips are blank placeholders.
using UnityEngine;

public static class Host
{
    /// <summary>A zombie standing at the given place; returns its head.</summary>
    public static headshot Zombie(Vector3 at)
    {
        var root = new GameObject("Zombie") { tag = "Enemy" };
        root.transform.position = at;
        root.AddComponent<Animation>();
        root.AddComponent<AudioSource>();
        root.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f;
        var zombie = root.AddComponent<Zombie>();
        zombie.ZombieGO = root;
        zombie.WalkAnim = new[] { "walk" };
        zombie.AttackAnim = new[] { "attack" };
        zombie.attack = new[] { new AudioClip { name = "growl" } };
        root.AddComponent<DoDamage>();
        var head = new GameObject("Head") { tag = "Head" };
        head.transform.parent = root.transform;
        head.transform.localPosition = new Vector3(0, 1.5f, 0);
        head.AddComponent<CapsuleCollider>();
        head.AddComponent<Animation>();
        var shot = head.AddComponent<headshot>();
        shot.GOPos = root;
        shot.AnimPos = head;
        shot.DeathAnim = new[] { "fallForward", "fallBack" };
        shot.headshotTex = new Texture2D { name = "HEADSHOT" };
        shot.r1 = new Rect(490, 200, 300, 80);
        return shot;
    }
}
