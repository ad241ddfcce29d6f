/*
 * Makes an object draggable with the mouse and, when nothing subscribes to the move event, snaps
 * bowls named ind_bowl_1 to ind_bowl_6 or a spoon into a target rectangle and hands control to
 * SceneFive. OnMouseDown stores the gap between the object and the cursor's world point, then
 * saves the start position in GameManager.Instance.OldPos. OnMouseDrag follows the cursor plus
 * that gap every frame. OnMouseUp puts the object back at OldPos. Each handler first raises its
 * own event if it has subscribers, and OldPos is one value shared by every object that uses it.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using DG.Tweening;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, so this
/// attribute adds a BoxCollider when the script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag5 : MonoBehaviour
{

    /// <summary>
    /// These events are raised with no arguments. Subscribing to ActionMoveEvent turns off the
    /// built-in drop-zone checks in OnMouseDrag completely.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Nothing in this class assigns screenPoint, so its z stays at the default 0, and that depth
    /// is passed to ScreenToWorldPoint in both mouse handlers.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// The offset keeps the grabbed point under the cursor rather than jumping the pivot to it. For
    /// example, object at (2,3) and cursor at (1.5,3.2) give an offset of (0.5,-0.2), so moving the
    /// cursor to (0,0) puts the object at (0.5,-0.2).
    /// </summary>
    private Vector3 offset;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // OnMouseUp sets the cursor visible again as well, so the two handlers stay in step.
        Cursor.visible = true;
        // The null check is needed because invoking an event with no subscribers throws a
        // NullReferenceException.
        if (ActionDownEvent != null)
        {

            ActionDownEvent();
        }
            // The start position is saved after the down event runs, so OnMouseUp can send the
            // object back here if no drop zone consumed it.
            GameManager.Instance.OldPos = gameObject.transform.position;
       
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // Adding the offset saved at press time keeps the grab point fixed relative to the cursor
        // for the whole drag.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        // A subscribed move handler replaces the name-based drop logic below; the two never run on
        // the same frame.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        else
        {
            // Every bowl uses the same open rectangle, x between -1.18 and 1.9 and y between 1 and
            // 3.9. A bowl at (0.5,2.0) triggers, while one at (0.5,1.0) does not, because the
            // bounds are strict.
            if (this.gameObject.name == "ind_bowl_1")
            {
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                // Slides the object named ind to (-8,0) over one second. The
                                // Vector2 converts to a Vector3 with z set to 0.
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 1);
                                // Destroy takes effect at the end of the frame, so the rest of
                                // this branch still runs. After that, no further drags or
                                // OnMouseUp snap-back happen for this object.
                                Destroy(gameObject.GetComponent<Drag5>());
                                // With islocal set, the bowl tweens to (0.77,2.65) relative to its
                                // parent over 0.2 seconds at a constant speed.
                                iTween.MoveTo(gameObject, iTween.Hash("x", 0.77f, "y", 2.65f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                // iTween's RotateBy multiplies its amounts by 360, so 0.2 on z
                                // turns the bowl 72 degrees.
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 0.2f);
                                // Setting the sorting order of the tk2dSprite on Bg1 to 2 changes
                                // how that sprite layers against others while the pour plays.
                                GameObject.Find("Bg1").GetComponent<tk2dSprite>().SortingOrder = 2;
                                // Both SceneFive calls look up the scene object again and pass the
                                // bowl's name so SceneFive can tell which bowl arrived.
                                FindObjectOfType<SceneFive>().bowlOutOfCamera(this.gameObject.name);
                                FindObjectOfType<SceneFive>().InstantiateParticle(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_2")
            {
                // This branch matches the ind_bowl_1 branch except that it raises the sorting
                // order of Bg2.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 1);
                                Destroy(gameObject.GetComponent<Drag5>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 0.77f, "y", 2.65f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 0.2f);
                                GameObject.Find("Bg2").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneFive>().bowlOutOfCamera(this.gameObject.name);
                                FindObjectOfType<SceneFive>().InstantiateParticle(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_3")
            {
                // Here Bg3's sorting order is changed after bowlOutOfCamera rather than before it.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 1);
                                Destroy(gameObject.GetComponent<Drag5>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 0.77f, "y", 2.65f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 0.2f);
                                FindObjectOfType<SceneFive>().bowlOutOfCamera(this.gameObject.name);
                                GameObject.Find("Bg3").GetComponent<tk2dSprite>().SortingOrder = 2;

                                FindObjectOfType<SceneFive>().InstantiateParticle(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_4")
            {
                // Uses the same rectangle and steps as bowl 3, with Bg4.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 1);
                                Destroy(gameObject.GetComponent<Drag5>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 0.77f, "y", 2.65f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 0.2f);
                                FindObjectOfType<SceneFive>().bowlOutOfCamera(this.gameObject.name);
                                GameObject.Find("Bg4").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneFive>().InstantiateParticle(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_5")
            {
                // Unlike the other bowl branches, this one leaves the ind object where it is.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                Destroy(gameObject.GetComponent<Drag5>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 0.77f, "y", 2.65f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 0.2f);
                                GameObject.Find("Bg5").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneFive>().bowlOutOfCamera(this.gameObject.name);
                                FindObjectOfType<SceneFive>().InstantiateParticle(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "ind_bowl_6")
            {
                // Uses the same rectangle and steps as bowl 1, with Bg6.
                if (gameObject.transform.position.x > -1.18f)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y > 1f)
                        {
                            if (gameObject.transform.position.y < 3.9f)
                            {
                                print("Flour React Area... f");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 1);
                                Destroy(gameObject.GetComponent<Drag5>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 0.77f, "y", 2.65f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                iTween.RotateBy(gameObject, new Vector3(0f, 0f, 0.2f), 0.2f);
                                GameObject.Find("Bg6").GetComponent<tk2dSprite>().SortingOrder = 2;
                                FindObjectOfType<SceneFive>().bowlOutOfCamera(this.gameObject.name);
                                FindObjectOfType<SceneFive>().InstantiateParticle(this.gameObject.name);
                            }
                        }
                    }
                }

            }
            else if (this.gameObject.name == "spoon")
            {
                // The spoon has a smaller strip as its target: x between -0.95 and 1.2 and y
                // between 1.2 and 1.7, which is only 0.5 units tall.
                if (gameObject.transform.position.x > -0.95f)
                {
                    if (gameObject.transform.position.x < 1.2f)
                    {
                        if (gameObject.transform.position.y > 1.2f)
                        {
                            if (gameObject.transform.position.y < 1.7f)
                            {
                                print("Flour React Area... f");
                                // ind slides away here over two seconds instead of one.
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0), 2);
                                Destroy(gameObject.GetComponent<Drag5>());
                                // No islocal is given here, so the spoon moves to (-0.524,0.4) in
                                // world space over 0.1 seconds.
                                iTween.MoveTo(gameObject, new Vector2(-0.524f, 0.4f), 0.1f);
                                // The spoon starts SceneFive's mixer animation instead of a
                                // particle effect.
                                FindObjectOfType<SceneFive>().animatorMixer();
                            }
                        }
                    }
                }

            }


        }
    }

    /// <summary>
    /// Unity only calls this while the component still exists, so a bowl or spoon that reached its
    /// zone is not snapped back.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Restores the position saved in OnMouseDown, so a drop outside every zone returns the
        // object to where the drag began.
        gameObject.transform.position = GameManager.Instance.OldPos;
    }

}
