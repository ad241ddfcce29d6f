/*
 * Lets the player drag an ingredient or tool sprite with the mouse and drop it on one fixed drop
 * zone near the bottom of the screen. OnMouseDown stores the grab offset and the starting
 * position. OnMouseDrag moves the object each frame and checks the drop zone, with one branch per
 * object name. A hit plays that item's tweens, particles or sounds, notifies SceneOne and removes
 * this component, so each object can be used only once. OnMouseUp sends any unfinished drag back
 * to the position stored in GameManager.Instance.OldPos.
 */
using System.Collections;
using UnityEngine;
using System;
/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider, so the
/// BoxCollider is required for any of these handlers to run.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint. Down and drag use the same
    /// value, so the grab offset and the drag positions stay consistent with each other.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// The gap between the object and the cursor's world point at grab time, so the object keeps
    /// its place relative to the cursor instead of jumping to it.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// The three events are raised only when they have subscribers, because each is checked for
    /// null before it is invoked.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    // Use this for initialization

    void Start()
    {

    }
    void OnMouseDown()
    {
        // Sets the draw order to 5 so the held sprite renders above sprites with a lower order.
        // Nothing here resets it on release.
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 5;
        // Example: the object is at (2,1) and the cursor maps to (1.5,0.5), so offset is
        // (0.5,0.5). Moving the cursor to (3,3) later places the object at (3.5,3.5).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        if (ActionDownEvent != null)
            ActionDownEvent();
        
        // This is saved after ActionDownEvent fires, so a subscriber that reads OldPos during that
        // event still sees the previous drag's value.
        GameManager.Instance.OldPos = gameObject.transform.position;
       
    }

    void OnMouseDrag()
    {
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Adding the offset back keeps the grab point under the cursor. The new position is
        // assigned before the zone checks below, so they test where the object is now.
        Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition) + offset;
        transform.position = objPosition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();
        // The branches are separate ifs, not else-ifs, but an object has only one name, so at most
        // one of them runs. In every branch the zone uses strict bounds: x between -1.92 and 1.92
        // and y between -4 and -1.91. For example (0,-3) hits, while (0,-1.91) and (1.92,-3) miss.
        if (gameObject.name == "flour")
            {
                if (gameObject.transform.position.x > -1.92f)
                {
                    if (gameObject.transform.position.x < 1.92f)
                    {
                        if (gameObject.transform.position.y > -4f)
                        {
                            if (gameObject.transform.position.y < -1.91f)
                            {
                                print("Flour React Area... f");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0f), 2f);
                                // Destroy takes effect at the end of the frame. After that, no
                                // further drag or release messages reach this component, so the
                                // object is not sent back to OldPos.
                                Destroy(gameObject.GetComponent<Drag1>());
                                // Tweens to local (1.2,-1.1) and tilts 90 degrees over half a
                                // second. Flour, water, salt and suji share this motion and differ
                                // only in which particle slot they switch on: 0, 1, 2 and 3 in
                                // that order.
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1.2f, "y", -1.1f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateTo(gameObject, iTween.Hash("z", 90f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                FindObjectOfType<SceneOne>().particles[0].SetActive(true);
                                // Only flour also scales the first steerAndLayer object up to full
                                // size over 2 seconds.
                                iTween.ScaleTo(FindObjectOfType<SceneOne>().steerAndLayer[0], new Vector2(1f, 1f), 2f);
                                // Passes the object's name, so SceneOne can tell which ingredient
                                // arrived.
                                FindObjectOfType<SceneOne>().DragManager(gameObject.name);
                                FindObjectOfType<SceneOne>().colliderManager();
                            }
                        }
                    }
                }
            }
            

            if (gameObject.name == "water")
            {
                if (gameObject.transform.position.x > -1.92f)
                {
                    if (gameObject.transform.position.x < 1.92f)
                    {
                        if (gameObject.transform.position.y > -4f)
                        {
                            if (gameObject.transform.position.y < -1.91f)
                            {
                                print("Flour React Area...");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0f), 2f);
                                // Water calls colliderManager both before and after its tweens,
                                // while the other ingredients call it once, at the end.
                                FindObjectOfType<SceneOne>().colliderManager();
                                Destroy(gameObject.GetComponent<Drag1>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1.2f, "y", -1.1f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateTo(gameObject, iTween.Hash("z", 90f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                FindObjectOfType<SceneOne>().particles[1].SetActive(true);
                                FindObjectOfType<SceneOne>().DragManager(gameObject.name);
                                FindObjectOfType<SceneOne>().colliderManager();
                            }
                        }
                    }
                }
            }
            

            if (gameObject.name == "salt")
            {
                if (gameObject.transform.position.x > -1.92f)
                {
                    if (gameObject.transform.position.x < 1.92f)
                    {
                        if (gameObject.transform.position.y > -4f)
                        {
                            if (gameObject.transform.position.y < -1.91f)
                            {
                                print("Flour React Area...");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0f), 2f);
                                Destroy(gameObject.GetComponent<Drag1>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1.2f, "y", -1.1f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateTo(gameObject, iTween.Hash("z", 90f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                FindObjectOfType<SceneOne>().particles[2].SetActive(true);
                                FindObjectOfType<SceneOne>().DragManager(gameObject.name);
                                FindObjectOfType<SceneOne>().colliderManager();
                            }
                        }
                    }
                }
            }
            if (gameObject.name == "suji")
            {
                if (gameObject.transform.position.x > -1.92f)
                {
                    if (gameObject.transform.position.x < 1.92f)
                    {
                        if (gameObject.transform.position.y > -4f)
                        {
                            if (gameObject.transform.position.y < -1.91f)
                            {
                                print("Flour React Area...");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0f), 2f);
                                Destroy(gameObject.GetComponent<Drag1>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1.2f, "y", -1.1f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                iTween.RotateTo(gameObject, iTween.Hash("z", 90f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                FindObjectOfType<SceneOne>().particles[3].SetActive(true);
                                FindObjectOfType<SceneOne>().DragManager(gameObject.name);
                                FindObjectOfType<SceneOne>().colliderManager();
                            }
                        }
                    }
                }
            }
            if (gameObject.name == "steer")


            {
                if (gameObject.transform.position.x > -1.92f)
                {
                    if (gameObject.transform.position.x < 1.92f)
                    {
                        if (gameObject.transform.position.y > -4f)
                        {
                            if (gameObject.transform.position.y < -1.91f)
                            {
                                print("Flour React Area...");
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0f), 2f);
                                // Steer and machine use a different path from the ingredients.
                                // They play their own sound, show and animate the object named
                                // "1", and call disable_layer and outofcameraSteer. They do not
                                // switch on particles or call DragManager.
                                FindObjectOfType<soundManager>().PlaySteerSound();
                                Destroy(gameObject.GetComponent<Drag1>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", .5f, "y", -2.1f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("1").transform.localScale = new Vector2(1f, 1f);
                                GameObject.Find("1").GetComponent<tk2dSpriteAnimator>().Play();
                                FindObjectOfType<SceneOne>().disable_layer();
                                // The pingPong loop type keeps the tool moving back and forth
                                // between its position and this target until some other code stops
                                // the tween.
                                iTween.MoveTo(gameObject, iTween.Hash("x", 1f, "y", -2.67f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear ,
                                    "looptype", iTween.LoopType.pingPong));
                                FindObjectOfType<SceneOne>().outofcameraSteer();
                        }
                    }
                }
            }
           }
            // The machine uses the same zone and sequence as steer, but it plays the mixer sound
            // and loops toward (-0.834,-1.67).
            if(gameObject.name =="machine")
            {
                if (gameObject.transform.position.x > -1.92f)
                {
                    if (gameObject.transform.position.x < 1.92f)
                    {
                        if (gameObject.transform.position.y > -4f)
                        {
                            if (gameObject.transform.position.y < -1.91f)
                            {
                               FindObjectOfType<soundManager>().PlayMixtureMachineSound();
                                Destroy(gameObject.GetComponent<Drag1>());
                                iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0f), 2f);
                                iTween.MoveTo(gameObject, iTween.Hash("x", .5f, "y", -2.1f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("1").transform.localScale = new Vector2(1f, 1f);
                                GameObject.Find("1").GetComponent<tk2dSpriteAnimator>().Play();
                                FindObjectOfType<SceneOne>().disable_layer();
                                iTween.MoveTo(gameObject, iTween.Hash("x", -0.834f, "y", -1.67f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear,
                               "looptype", iTween.LoopType.pingPong));
                                FindObjectOfType<SceneOne>().outofcameraSteer();
                            }
                        }
                    }
                }
            }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
        // A release that never reached the drop zone returns the object to where OnMouseDown found
        // it.
        gameObject.transform.position = GameManager.Instance.OldPos;
    }

    /// <summary>
    /// Only flour starts the delayed removal. Salt only prints, and every other name does nothing
    /// here.
    /// </summary>
    void moveOutOfcamera()
    {
        if (gameObject.name == "flour")
        {
            print("Input flour");
            // The coroutine is started by its string name, so renaming Inst_destroy_Particles
            // without updating this string means it is no longer found.
            StartCoroutine("Inst_destroy_Particles");
        }
        if (gameObject.name == "salt")
        {
            print("Input flour");
        }
    }

    IEnumerator Inst_destroy_Particles()
    {
        // Waits 3 seconds, then tweens the object to x -20, y 0. The hash gives no time, so
        // iTween's own default duration applies.
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(this.gameObject, iTween.Hash("x", -20f, "y", 0f));
        print("IE");
    }
}
