using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part that Unity does from a scene file: makes objects, sets serialized fields and
/// delivers trigger messages.
/// </summary>
public static class Scene
{
    public const float step = 0.02f;

    public static GameObject Make(string name, string tag = "Untagged", float x = 0f)
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.transform.position = new Vector3(x, 0, 0);
        obj.AddComponent<Collider2D>();
        return obj;
    }

    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    public static void Enter(GameObject target, GameObject other)
    {
        target.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
    }

    public static void Exit(GameObject target, GameObject other)
    {
        target.SendMessage("OnTriggerExit2D", other.GetComponent<Collider2D>());
    }
}
