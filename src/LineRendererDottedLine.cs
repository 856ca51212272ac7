/*
 * Draws a two-point LineRenderer whose texture tiles with line length, giving a dotted line;
 * callers set endpoints through SetPosition and Update pushes them to the renderer each frame.
 */
using UnityEngine;

public class LineRendererDottedLine : MonoBehaviour
{
    LineRenderer lR;
    Renderer rend;
    public Vector3[] positions = new Vector3[2];
    public float dotFactor = 0.3f;


    void Awake()
    {
        lR = GetComponent<LineRenderer>();
        rend = GetComponent<Renderer>();
    }

    /// <summary>
    /// Both points collapse to the origin on enable and disable, so a stale line is not drawn
    /// before the next Update.
    /// </summary>
    void OnEnable()
    {
        lR.SetPosition(0, Vector3.zero);
        lR.SetPosition(1, Vector3.zero);
        lR.enabled = true;
    }

    void OnDisable()
    {
        lR.enabled = false;
        lR.SetPosition(0, Vector3.zero);
        lR.SetPosition(1, Vector3.zero);
    }

    void Update()
    {
        if (!enabled)
            return;
        for (int i = 0; i < positions.Length; i++)
        {
            lR.SetPosition(i, positions[i]);
        }

        // The distance is truncated to an integer before scaling: a length of 10.7 with dotFactor
        // 0.3 gives 10 × 0.3 = 3 texture repeats, keeping dot size steady as the line grows.
        rend.material.mainTextureScale = new Vector2((int)Vector3.Distance(positions[0], positions[1]) * dotFactor, 1);
    }

    public void SetColors(Color start, Color end)
    {
        lR.SetColors(start, end);
    }

    public void SetPosition(int index, Vector3 pos)
    {
        // Only stores the point; it reaches the LineRenderer on the next Update.
        positions[index] = pos;
    }
}
