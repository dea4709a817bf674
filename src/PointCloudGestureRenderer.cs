/*
 * Draws a gesture template as a line: Awake keeps the LineRenderer in local space, and Start
 * renders any template set in the inspector, with one vertex for each template point.
 */
using UnityEngine;

[RequireComponent (typeof(LineRenderer))]
public class PointCloudGestureRenderer : MonoBehaviour
{
    private LineRenderer lineRenderer;
	
    public PointCloudGestureTemplate GestureTemplate;

	void Awake()
	{
		lineRenderer = GetComponent <LineRenderer>();
		lineRenderer.useWorldSpace = false;
	}
	void Start()
	{
		if (GestureTemplate)
		{
			Render(GestureTemplate);
		}
	}

	public void Blink()
	{
        GetComponent<Animation>().Stop();
        GetComponent<Animation>().Play();
	}

	public bool Render(PointCloudGestureTemplate template)
	{
        // A line segment needs at least two points, so with fewer than two nothing is drawn and
        // false is returned.
        if (template.PointCount < 2)
		{
			return false;
		}
        lineRenderer.SetVertexCount(template.PointCount);

        for (int i = 0; i < template.PointCount; i++)
		{
	        lineRenderer.SetPosition(i, template.GetPosition(i));
		}

		return true;
	}
}
