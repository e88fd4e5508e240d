// Stand-in for the iTween animation library: only DrawPath, which the scripts call from
// OnDrawGizmos to show a path in the editor.
using UnityEngine;

public class iTween
{
    /// <summary>Draws the path's segments with Gizmos.</summary>
    public static void DrawPath(Transform[] path, Color color)
    {
        if (path == null || path.Length < 2) return;
        Gizmos.color = color;
        for (int i = 1; i < path.Length; i++)
            if (path[i - 1] && path[i]) Gizmos.DrawLine(path[i - 1].position, path[i].position);
    }
}
