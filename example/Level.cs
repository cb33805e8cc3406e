// The Unity editor's and player's part: builds the active level's objects and plays it from typed keys.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Level
{
    public static GameObject Rocket, Obstacle;

    public static void Build()
    {
        Rocket = new GameObject();
        Rocket.AddComponent<Rigidbody>();
        Rocket.AddComponent<AudioSource>();
        Rocket.AddComponent<BoxCollider>();
        Rocket.AddComponent<CapsuleCollider>();
        Rocket.AddComponent<Movement>();
        var collisionHandler = Rocket.AddComponent<CollisionHandler>();
        Rocket.AddComponent<CheatKeys>();
        SetField(collisionHandler, "successParticle", new GameObject().AddComponent<ParticleSystem>());
        SetField(collisionHandler, "crashParticle", new GameObject().AddComponent<ParticleSystem>());
        Obstacle = new GameObject();
        SetField(Obstacle.AddComponent<Oscillator>(), "movementVector", new Vector3(0, 10, 0));
        if (SceneManager.GetActiveScene().buildIndex == SceneManager.sceneCountInBuildSettings - 1)
        {
            new GameObject().AddComponent<QuitApplication>();
        }
    }

    public static void SetField(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    public static void Main()
    {
        SceneManager.sceneCountInBuildSettings = 2;
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            if (!Engine.levelLoaded)
            {
                Build();
            }
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words is ["hit", var tag])
            {
                Engine.Collide(Rocket, new GameObject { tag = tag });
                words = [];
            }
            Engine.Tick(0.1f, words.Select(Enum.Parse<KeyCode>).ToArray());
            Console.WriteLine($"level {SceneManager.GetActiveScene().buildIndex} velocity {Rocket.GetComponent<Rigidbody>().velocity.y:0}" +
                $" angle {Rocket.transform.eulerAngles.z:0} sound {Rocket.GetComponent<AudioSource>().isPlaying}" +
                $" colliders {Rocket.GetComponent<Collider>().enabled} obstacle {Obstacle.transform.position.y:0.0}");
        }
    }
}
