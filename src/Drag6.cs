/*
 * Gives an object the same mouse-drag-and-return behaviour as Drag5 but reports to SceneSix, and
 * it only handles bowls ind_bowl_1 to ind_bowl_6. OnMouseDown records the grab offset and saves
 * the start position in the shared GameManager.Instance.OldPos, OnMouseDrag follows the cursor,
 * and OnMouseUp returns the object to OldPos. When ActionMoveEvent has no subscribers, a bowl
 * dragged into the target rectangle removes this component, shrinks, tweens and tilts into a pour
 * pose, and calls bowlOutOfCamera with its name.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using DG.Tweening;

/// <summary>
/// The OnMouse callbacks need a collider, so this attribute makes Unity add a BoxCollider when the
/// script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag6 : MonoBehaviour
{

    /// <summary>
    /// Raised with no arguments. A subscriber to ActionMoveEvent switches off the drop-zone
    /// handling below.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Never assigned in this class, so the z passed to ScreenToWorldPoint is always 0.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// The gap between the object and the cursor's world point at press time. It keeps the grabbed
    /// spot under the cursor while dragging.
    /// </summary>
    private Vector3 offset;

    void OnMouseDown()
    {
        // For example, object at (1,2) and cursor at (0.8,2.5) give an offset of (0.2,-0.5).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = true;
        // Checking for null avoids the NullReferenceException thrown when an event with no
        // subscribers is invoked.
        if (ActionDownEvent != null)
        {

            ActionDownEvent();
        }
        // OnMouseUp uses this saved position to send the object back if the drop did not count.
        GameManager.Instance.OldPos = gameObject.transform.position;

    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // Continuing the example, a cursor at (0,3) puts the object at (0.2,2.5).
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        // If a move handler is subscribed, it fully replaces the bowl checks in the else branch.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        else
        {
            // All six bowls share one open rectangle: x between -1.18 and 1.9, and y between 1.96
            // and 3.9.
            if (this.gameObject.name == "ind_bowl_1")
            {
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        // With a lower bound of 1.96, a bowl at y 1.5 stays draggable and is not
                        // captured.
                        if (gameObject.transform.position.y > 1.96f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                // Slides ind to (-8,0) over two seconds, with z set to 0 by the
                                // Vector2 conversion.
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 2);
                                // The component is removed at the end of the frame. The remaining
                                // tweens still start, and OnMouseUp will no longer reset this
                                // bowl.
                                Destroy(gameObject.GetComponent<Drag6>());
                                // This bowl shrinks to (0.6,0.7), while the other bowls go to
                                // (0.7,0.7). The implicit Vector2 conversion makes the target z
                                // scale 0.
                                iTween.ScaleTo(gameObject, new Vector2(0.6f, 0.7f), 0.5f);
                                // Tweens to local (1,3.3) over half a second at constant speed.
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1f, "y", 3.3f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                // RotateBy counts in full turns, so 0.2 is a 72-degree tilt,
                                // spread over two seconds.
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 2f);
                                GameObject.Find("Bg1").GetComponent<tk2dSprite>().SortingOrder = 2;
                                // Unlike the other scene's handler, only bowlOutOfCamera is called
                                // here, with no particle spawn.
                                FindObjectOfType<SceneSix>().bowlOutOfCamera(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_2")
            {
                // This branch matches bowl 1 but scales to (0.7,0.7) before moving ind, and raises
                // Bg2's sorting order.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1.96f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.ScaleTo(gameObject, new Vector2(0.7f, 0.7f), 0.5f);
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 2);
                                Destroy(gameObject.GetComponent<Drag6>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1f, "y", 3.3f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 2f);
                                GameObject.Find("Bg2").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneSix>().bowlOutOfCamera(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_3")
            {
                // Uses the same steps as bowl 2, with Bg3.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1.96f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.ScaleTo(gameObject, new Vector2(0.7f, 0.7f), 0.5f);
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 2);
                                Destroy(gameObject.GetComponent<Drag6>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1f, "y", 3.3f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 2f);
                                GameObject.Find("Bg3").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneSix>().bowlOutOfCamera(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_4")
            {
                // Uses the same steps as bowl 2, with Bg4.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1.96f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.ScaleTo(gameObject, new Vector2(0.7f, 0.7f), 0.5f);
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 2);
                                Destroy(gameObject.GetComponent<Drag6>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1f, "y", 3.3f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 2f);
                                GameObject.Find("Bg4").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneSix>().bowlOutOfCamera(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_5")
            {
                // Uses the same steps as bowl 2, with Bg5.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1.96f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.ScaleTo(gameObject, new Vector2(0.7f, 0.7f), 0.5f);
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 2);
                                Destroy(gameObject.GetComponent<Drag6>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1f, "y", 3.3f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 2f);
                                GameObject.Find("Bg5").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneSix>().bowlOutOfCamera(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_6")
            {
                // Uses the same steps as bowl 2, with Bg6.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1.96f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.ScaleTo(gameObject, new Vector2(0.7f, 0.7f), 0.5f);
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 2);
                                Destroy(gameObject.GetComponent<Drag6>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1f, "y", 3.3f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 2f);
                                GameObject.Find("Bg6").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneSix>().bowlOutOfCamera(this.gameObject.name);
                            }
                        }
                    }
                }

            }
         
        }
    }

    /// <summary>
    /// Unity only runs this while the component still exists, so bowls captured in the rectangle
    /// keep their tweened pose.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Snaps back to the position saved on press. Because OldPos is shared through GameManager,
        // it holds whatever object was pressed most recently.
        gameObject.transform.position = GameManager.Instance.OldPos;
    }

}
