/// <summary>
/// Cursor frame position with a selection that copies x and y into sx and sy; changeSelect clears
/// the selection and toggles extend.
/// </summary>
public class StatusFrame
{
	public int x;
	public int y;
	public bool select;
	public bool extend;
	public int sx;
	public int sy;

	public StatusFrame ()
	{
		x=0;
		y=0;
		select=false;
		extend=false;
		sx=0;
		sy=0;
	}

	public void setSelet(){
		select=true;
		sx=x;
		sy=y;
	}

	public void clearSelect(){
		select=false;
		sx=0;
		sy=0;
	}

	public void changeSelect(){
		clearSelect();
		extend=!extend;
	}

}
