/*
 * Lets the mouse drag this object by keeping a fixed offset between it and the cursor's world
 * point, and on release it snaps back to where the drag began, saved in the shared GameManager.
 * Listeners on the three events are told of press, move and release, and any move listener ends
 * drag handling right after the move. With no move listener, an object named "spoon" that is
 * inside a set rectangle, with a bowl as the last trigger entered, tints one of three SceneEight
 * sprites and arms one of three flags. Dragging below y = -2 then fires the matching SceneEight
 * button.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag8 : MonoBehaviour
{
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	/// <summary>
	/// Nothing in this class sets screenPoint, so its z is zero in every ScreenToWorldPoint call.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// pasteF, sosF and paniF are true when idle and false when armed. Entering a bowl arms its own
	/// flag and clears the other two, so at most one is armed at a time.
	/// </summary>
	bool pasteF;
	bool paniF;
	string bowlName;
	bool sosF;
	/// <summary>
	/// Shared by the sos and paste deliveries: only the first of them calls indi2, and later ones
	/// move "ind" off to (-6, 0).
	/// </summary>
	int inCounter;
	int pastecounter;
	void Start()
	{
		inCounter = 0;
		pastecounter=0;
		pasteF=true;
		sosF=true;
		paniF=true;
	}

	void OnMouseDown()
	{
		// The offset keeps the grab point under the cursor. An object centred at (1, 2) grabbed at
		// world point (0.5, 2) keeps an offset of (0.5, 0), so the object does not jump to the
		// cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		// OnMouseUp restores this position. There is a single OldPos, so it holds only one drag at
		// a time.
		GameManager.Instance.OldPos = gameObject.transform.position;
	}

	void OnMouseDrag()
	{
		Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePos)+offset;
			transform.position = objPosition;
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
			return;
		}
		else if (name == "spoon") {
			// The spoon must be inside the box with -2.2 < x < -0.6 and -0.75 < y < 0.92 before
			// any bowl reacts.
			if (gameObject.transform.position.x < (-.6f)) {
				if (gameObject.transform.position.x > -2.2f) {
					if (gameObject.transform.position.y < .92f) {
						if (gameObject.transform.position.y > -.75f) {
							if (gameObject.transform.position.y > -.75f) {
								// bowlName keeps the last bowl entered and is not cleared on exit,
								// so it still matches after the spoon leaves that bowl.
								if (bowlName == "bowl2") {
									if (gameObject.transform.name == "spoon") {
										if(gameObject.transform.position.x<-2.33f){
										// Each clamp builds a Vector2, which also sets the spoon's
										// z to 0.
										gameObject.transform.position=new Vector2(-2.33f,gameObject.transform.position.y);}
										if(gameObject.transform.position.x>-.28f){
										gameObject.transform.position=new Vector2(-.28f,gameObject.transform.position.y);}
										if(gameObject.transform.position.y>-.45f){
											// In bowl2 the spoon is held at or below y = -0.45, so
											// (-1, 0) becomes (-1, -0.45).
											gameObject.transform.position=new Vector2(gameObject.transform.position.x,-.45f);}
									}
									FindObjectOfType<SceneEight>().pasteAndSos[0].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
									FindObjectOfType<SceneEight>().pasteAndSos[1].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
									FindObjectOfType<SceneEight>().pasteAndSos[2].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
									iTween.MoveTo (GameObject.Find("ind"), (GameObject.Find ("plat").transform.position), 1);

										FindObjectOfType<SceneEight> ().wait1 ();
										sosF = false;
										pasteF = true;
										paniF = true;
									}
									if (bowlName == "bowl1") {
									if (gameObject.transform.name == "spoon") {
										if(gameObject.transform.position.x>0.3f){
										gameObject.transform.position=new Vector2(0.3f,gameObject.transform.position.y);}
										if(gameObject.transform.position.x<-1.5f){
										gameObject.transform.position=new Vector2(-1.5f,gameObject.transform.position.y);}
										if(gameObject.transform.position.y<.75f){
											// In bowl1 the spoon is held at or above y = 0.75, so
											// (-1, 0) becomes (-1, 0.75).
											gameObject.transform.position=new Vector2(gameObject.transform.position.x,.75f);}
									}
									FindObjectOfType<SceneEight>().pasteAndSos[0].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
									FindObjectOfType<SceneEight>().pasteAndSos[1].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
									FindObjectOfType<SceneEight>().pasteAndSos[2].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
									iTween.MoveTo (GameObject.Find("ind"), (GameObject.Find ("plat").transform.position), 1);
									FindObjectOfType<SceneEight> ().wait ();
									sosF = true;
									pasteF = false;
									paniF  = true;
								}
								if (bowlName == "bowl3") {
									print ("Flour React Area... pani");
									FindObjectOfType<SceneEight>().pasteAndSos[0].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
									FindObjectOfType<SceneEight>().pasteAndSos[1].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
									FindObjectOfType<SceneEight>().pasteAndSos[2].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
									FindObjectOfType<SceneEight> ().wait ();
									paniF = false;
									pasteF = true;
									sosF  = true;
								}
							}
						}
					}
				}
			}
			// Below y = -2 the armed flag fires its SceneEight button once and is reset to true,
			// so further drags do nothing until a bowl arms it again.
			if (gameObject.transform.position.y < -2f) {
				if (!sosF) {
					FindObjectOfType<SceneEight> ().sosButton ();
					sosF = true;
					if (inCounter == 0) {
						FindObjectOfType<SceneEight> ().indi2 ();
						inCounter++;
						print(inCounter);
					} else {
						iTween.MoveTo (GameObject.Find ("ind"), new Vector2(-6f,0f), 1);
					}
				}
				if (!pasteF) {
					FindObjectOfType<SceneEight> ().pasteButton ();
					pasteF = true;
					if (inCounter == 0) {
						FindObjectOfType<SceneEight> ().indi2 ();
						inCounter++;
					} else {
						iTween.MoveTo (GameObject.Find ("ind"), new Vector2(-6f,0f), 1);
					}
				}
				if (!paniF) {
					FindObjectOfType<SceneEight> ().paniButton ();
					paniF = true;
				}
				// Hides only the first two sprites. The third sprite keeps its alpha.
				FindObjectOfType<SceneEight>().pasteAndSos[0].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
				FindObjectOfType<SceneEight>().pasteAndSos[1].GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
			}
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
		// The object always returns to its press position, so a drag never moves it for good.
		gameObject.transform.position = GameManager.Instance.OldPos;
	}
	void OnTriggerEnter(Collider col){
		print ("L");
		// Records the name of any collider entered, not only bowls, and keeps it after the spoon
		// leaves.
		bowlName = col.gameObject.name;
		print (bowlName);
	}

}
