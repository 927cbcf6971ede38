/*
 * Places this object at the midpoint of two other transforms on the x axis, the y axis or both, as
 * Anchor selects, and then adds offset. LocalPosition chooses whether local or world coordinates
 * are read and written, and SetZ forces a fixed z. The placement runs once in Start;
 * UpdateTransform must be called again after either transform moves.
 */
using UnityEngine;

public class PGTransformAnchor : MonoBehaviour {

	public Transform Transform1;
	public Transform Transform2;
	public bool LocalPosition=true;
	public bool SetZ;
	public float Z;
	public ePGAnchorType Anchor;
	public Vector2 offset;

	void Start ()
	{
		UpdateTransform ();
	}

	void Update () {
	
	}

	public void UpdateTransform()
	{
		// Both references are required; if either is missing, the object stays where it is.
		if (!Transform1 || !Transform2)
			return;

		Vector3 p=Vector3.zero;
		if (LocalPosition)
		{
			p=transform.localPosition;
			if(SetZ)
				p.z=Z;
			// An axis that is not chosen keeps this object's own coordinate before the offset is
			// added; e.g. X_Only with the transforms at x 2 and 6 and an offset of (1, 0.5) gives
			// x 5 and raises y by 0.5.
			switch (Anchor) {
				case ePGAnchorType.X_Only:
					p.x=(Transform1.localPosition.x+Transform2.localPosition.x)*0.5f;
					break;
				case ePGAnchorType.Y_Only:
					p.y=(Transform1.localPosition.y+Transform2.localPosition.y)*0.5f;
					break;
				case ePGAnchorType.XAndY:
					p.x=(Transform1.localPosition.x+Transform2.localPosition.x)*0.5f;
					p.y=(Transform1.localPosition.y+Transform2.localPosition.y)*0.5f;
					break;
				default:
					break;
			}
			p.x+=offset.x;
			p.y+=offset.y;
			this.transform.localPosition=p;
		}
		else 
		{
			p=transform.position;
			if(SetZ)
				p.z=Z;
			switch (Anchor) {
			case ePGAnchorType.X_Only:
				p.x=(Transform1.position.x+Transform2.position.x)*0.5f;
				break;
			case ePGAnchorType.Y_Only:
				p.y=(Transform1.position.y+Transform2.position.y)*0.5f;
				break;
			case ePGAnchorType.XAndY:
				p.x=(Transform1.position.x+Transform2.position.x)*0.5f;
				p.y=(Transform1.position.y+Transform2.position.y)*0.5f;
				break;
			default:
				break;
			}
			p.x+=offset.x;
			p.y+=offset.y;
			this.transform.position=p;
		}

	}
}
