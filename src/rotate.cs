/*
 * Turns its object while the left mouse button is held, keeping yaw between -30 and 30 degrees and
 * pitch between -10 and 10. Each left press reloads rotationX and rotationY from the current Euler
 * angles. After that, the drag offset since the press, in viewport units and scaled by turnSpeed,
 * is added to them every frame. The right and middle buttons only set and clear their panning and
 * zooming flags.
 */
using UnityEngine;
 
public class rotate : MonoBehaviour
{
	public Camera MainCamera;
 
	public float turnSpeed = 4.0f;
	public float panSpeed = 4.0f;
	public float zoomSpeed = 4.0f;
 
	private Vector3 mouseOrigin;
 
	private bool isPanning;
	private bool isRotating;
	private bool isZooming;
	private bool rotationLimit=false;

	private float rotationY;
	private float rotationX;

	void Start()
	{
		rotationX=this.transform.eulerAngles.x;
		rotationY=this.transform.eulerAngles.y;
		// Euler angles are reported from 0 to 360, so values above 20 are shifted down to sit near
		// zero before clamping; for example, 350 becomes -10.
		if (rotationX > 20)
		{
			rotationX-=360;
		}
		if (rotationY > 20)
		{
			rotationY-=360;
		}
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			mouseOrigin = Input.mousePosition;
			isRotating = true;
			rotationX=this.transform.eulerAngles.x;
			rotationY=this.transform.eulerAngles.y;
			if (rotationX > 20)
			{
				rotationX-=360;
			}
			if (rotationY > 20)
			{
				rotationY-=360;
			}
		}

		if(Input.GetMouseButtonDown(1))
		{
			mouseOrigin = Input.mousePosition;
			isPanning = true;
		}
	
		if(Input.GetMouseButtonDown(2))
		{
			mouseOrigin = Input.mousePosition;
			isZooming = true;
		}

		if (!Input.GetMouseButton(0)) 
		{
			isRotating = false;
		}
	
		if (!Input.GetMouseButton(1)) 
		{
			isPanning = false;
		}
	
		if (!Input.GetMouseButton(2)) 
		{
			isZooming = false;
		}

		// Rotate camera along X and Y axis
		if(isRotating)
		{
			
			// The offset is measured from the press point rather than from the last frame, so
			// holding the mouse still keeps adding the same amount each frame until the clamp
			// stops it.
			Vector3 pos = MainCamera.ScreenToViewportPoint(Input.mousePosition-mouseOrigin);

			rotationY+=pos.x*turnSpeed;
			rotationY=Mathf.Clamp(rotationY,-30,30);

			

			rotationX+=-pos.y*turnSpeed;
			rotationX=Mathf.Clamp(rotationX,-10,10);

			this.transform.localEulerAngles=new Vector3( rotationX ,
			                                             rotationY,
			                                            this.transform.localEulerAngles.z);
		}

		if(isPanning)
		{

		}

		if (isZooming)
		{

		}
	}
}
