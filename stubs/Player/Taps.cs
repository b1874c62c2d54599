// Stand-in for the Unity player's input and display: taps, presses, releases and drags on the objects a path names, and
// the open screens printed with their buttons and texts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// A tap on the object that path names (NAME, or names of consecutive ancestors A/B/NAME, and #N for the N-th of
    /// several that `screen` lists): the pointer goes down and up on it, and its active, interactable Button's onClick
    /// or its pointer-click handlers run. A handler that throws is logged.
    /// </summary>
    public static bool Click(string path)
    {
        GameObject target = Target(path, Clickable);
        if (target == null)
            return NotFound(path);
        Input.Press(PointOf(target, null));
        Input.Release();
        Guarded(() =>
        {
            Button button = target.GetComponent<Button>();
            if (button != null && button.interactable)
                button.onClick.Invoke();
            else
                Send<IPointerClickHandler>(target, handler => handler.OnPointerClick(new PointerEventData { position = Input.mousePosition }));
        });
        return true;
    }

    /// <summary>The finger goes down on the object (its pointer-down handlers), at the screen point given or the object's own.</summary>
    public static bool Press(string path, Vector3? point = null)
    {
        GameObject target = Target(path, go => go.GetComponent<IPointerDownHandler>() != null);
        if (target == null)
            return NotFound(path);
        Input.Press(PointOf(target, point));
        Guarded(() => Send<IPointerDownHandler>(target, handler => handler.OnPointerDown(new PointerEventData { position = Input.mousePosition })));
        return true;
    }

    /// <summary>The finger comes up from the object (its pointer-up handlers).</summary>
    public static bool Release(string path)
    {
        GameObject target = Target(path, go => go.GetComponent<IPointerUpHandler>() != null);
        if (target == null)
            return NotFound(path);
        Input.Release();
        Guarded(() => Send<IPointerUpHandler>(target, handler => handler.OnPointerUp(new PointerEventData { position = Input.mousePosition })));
        return true;
    }

    /// <summary>
    /// A drag, as Unity's EventSystem does it: the finger goes down on FROM, FROM's begin-drag and drag handlers run as
    /// it moves up, the drop handlers of TO (active once the drag has begun) take it with pointerDrag FROM, then FROM's
    /// end-drag handlers run and the finger comes up.
    /// </summary>
    public static bool Drag(string from, string to)
    {
        GameObject source = Target(from, go => go.GetComponent<IBeginDragHandler>() != null);
        if (source == null)
            return NotFound(from);
        Input.Press(PointOf(source, null));
        PointerEventData data = new PointerEventData { position = Input.mousePosition, delta = new Vector2(0, 10), pointerDrag = source };
        Guarded(() =>
        {
            Send<IPointerDownHandler>(source, handler => handler.OnPointerDown(data));
            Send<IBeginDragHandler>(source, handler => handler.OnBeginDrag(data));
            data.position += data.delta;
            Send<IDragHandler>(source, handler => handler.OnDrag(data));
        });
        GameObject target = Target(to, go => go.GetComponent<IDropHandler>() != null);
        if (target == null)
            NotFound(to);
        else
            Guarded(() => Send<IDropHandler>(target, handler => handler.OnDrop(data)));
        Guarded(() => Send<IEndDragHandler>(source, handler => handler.OnEndDrag(data)));
        Input.Release();
        Guarded(() => Send<IPointerUpHandler>(source, handler => handler.OnPointerUp(data)));
        return target != null;
    }

    /// <summary>The active object that path names and that can take the act, or null.</summary>
    public static GameObject Target(string path, Func<GameObject, bool> takes)
    {
        int index = 1;
        int hash = path.LastIndexOf('#');
        if (hash > 0 && int.TryParse(path.Substring(hash + 1), out index))
            path = path.Substring(0, hash);
        string[] names = path.Split('/');
        return Shown().Where(go => takes(go) && Named(go, names)).Skip(index - 1).FirstOrDefault();
    }

    /// <summary>
    /// What the screen shows: each open screen (an active UIBaseView, else the root it stands under) with the path of
    /// each button or tap target that takes a tap now and of each drop target, and its texts with their objects' names.
    /// </summary>
    public static string Describe()
    {
        Dictionary<GameObject, StringBuilder> groups = new Dictionary<GameObject, StringBuilder>();
        Dictionary<string, int> seen = new Dictionary<string, int>();
        List<GameObject> shown = Shown().ToList();
        foreach (GameObject go in shown)
        {
            string line = null;
            if (Clickable(go))
            {
                string path = PathOf(go);
                int count = shown.Count(other => Clickable(other) && PathOf(other) == path);
                seen[path] = seen.TryGetValue(path, out int n) ? n + 1 : 1;
                line = "  button " + path + (count > 1 ? "#" + seen[path] : "");
            }
            else if (go.GetComponent<IDropHandler>() != null)
                line = "  drop " + PathOf(go);
            string text = go.GetComponent<Text>()?.text ?? go.GetComponent<TMPro.TextMeshPro>()?.text;
            if (!string.IsNullOrEmpty(text))
                line = (line == null ? "" : line + "\n") + "  text " + go.name + ": " + text.Replace("\n", " ");
            if (line == null)
                continue;
            UIBaseView view = go.GetComponentInParent<UIBaseView>();
            GameObject group = view != null ? view.gameObject : go.transform.root.gameObject;
            if (!groups.ContainsKey(group))
                groups[group] = new StringBuilder((view != null ? "screen " + view.GetType().Name : "root " + group.name) + "\n");
            groups[group].Append(line).Append('\n');
        }
        return string.Concat(groups.Values);
    }

    public static bool Clickable(GameObject go)
    {
        Button button = go.GetComponent<Button>();
        return button != null ? button.interactable : go.GetComponent<IPointerClickHandler>() != null;
    }

    /// <summary>Every active object, depth first from the roots.</summary>
    static IEnumerable<GameObject> Shown()
    {
        Stack<Transform> stack = new Stack<Transform>(UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Reverse());
        while (stack.Count > 0)
        {
            Transform t = stack.Pop();
            if (!t.gameObject.activeInHierarchy)
                continue;
            yield return t.gameObject;
            for (int i = t.childCount - 1; i >= 0; i--)
                stack.Push(t.GetChild(i));
        }
    }

    static bool Named(GameObject go, string[] names)
    {
        Transform t = go.transform;
        for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
            if (t == null || t.name != names[i])
                return false;
        return true;
    }

    static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent)
            path = t.name + "/" + path;
        return path;
    }

    /// <summary>Where the pointer is: the point given; a 3D object's point on the main camera; the stand-in's UI has
    /// no layout, so a UI object stands at the screen's centre.</summary>
    static Vector3 PointOf(GameObject go, Vector3? point)
    {
        if (point != null)
            return point.Value;
        if (go.GetComponentInParent<Canvas>() == null && Camera.main != null)
            return Camera.main.WorldToScreenPoint(go.transform.position);
        return new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f, 0);
    }

    /// <summary>Each handler of that kind on the object takes the event.</summary>
    static void Send<T>(GameObject go, Action<T> act)
    {
        foreach (T handler in go.GetComponents<T>())
            act(handler);
    }

    static void Guarded(Action act)
    {
        try { act(); }
        catch (Exception e) { Debug.LogException(e); }
    }

    static bool NotFound(string path)
    {
        Console.Error.WriteLine("player: nothing active takes that at " + path);
        return false;
    }
}
