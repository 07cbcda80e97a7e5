/// <summary>
/// Rectangle in world units; (x, y) is the top-left corner, so it reaches down to y - h.
/// </summary>
public class CommonRect
{
	private float x;
	private float y;
	private float w;
	private float h;

	public CommonRect ( float x, float y, float w, float h)
	{
		this.x = x;
		this.y = y;
		this.w = w;
		this.h = h;
	}

	/// <summary>
	/// True when (px, py) lies in the rectangle moved by (ox, oy), edges included.
	/// </summary>
	public bool isRect ( float ox, float oy, float px, float py){
		return ( x+ox <= px && px <= x+ox+w && y+oy-h <= py && py <= y+oy);
	}
}
