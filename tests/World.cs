using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty world and ends by checking that no script threw.
public abstract class World : IDisposable
{
    protected World()
    {
        Engine.Reset();
    }

    public void Dispose()
    {
        Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));
    }

    // The GlobalObject, started as the splash scene starts it.
    protected static GlobalObjectScript Global()
    {
        GlobalObjectScript global = new GameObject("GlobalObject").AddComponent<GlobalObjectScript>();
        Engine.Frame();
        return global;
    }

    protected static T Make<T>(string name = null, bool active = true) where T : Component
    {
        GameObject obj = Obj(name ?? typeof(T).Name, active);
        return obj.GetComponent<T>() ?? obj.AddComponent<T>();
    }

    protected static GameObject Obj(string name = "obj", bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    protected static GameObject[] Objs(int count, bool active = false)
    {
        GameObject[] objs = new GameObject[count];
        for (int i = 0; i < count; i++)
            objs[i] = Obj("obj" + i, active);
        return objs;
    }

    protected static Camera MainCamera()
    {
        Camera camera = Make<Camera>("Main Camera");
        camera.tag = "MainCamera";
        return camera;
    }

    protected static void Click(GameObject obj)
    {
        obj.SendMessage("OnMouseDown", null);
        obj.SendMessage("OnMouseUp", null);
    }

    protected static void Hit(Component target, GameObject other)
    {
        target.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>() ?? other.AddComponent<BoxCollider2D>());
    }

    protected static GameObject Tagged(string tag, string name = "obj")
    {
        GameObject obj = Obj(name);
        obj.tag = tag;
        return obj;
    }
}
