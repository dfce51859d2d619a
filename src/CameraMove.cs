/*
 * Pans the map camera inside a rectangle in three ways: arrow or WASD keys, the mouse within 2
 * pixels of a screen edge, and dragging with the right mouse button. For each direction, Update
 * starts at most one coroutine while input is held and the camera has not reached that bound. It
 * stops the coroutine when input ends or the bound is reached. Everything halts while a blocking
 * canvas is open, the night or block canvas is shown, the map camera is inactive or the main menu
 * camera is active. SetCamera recomputes the four bounds that both scrolling and dragging read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    /// <summary>
    /// Position limits: up and down bound y, left and right bound x. SetCamera overwrites all four,
    /// so Inspector values last only until it runs.
    /// </summary>
    public float up;
    public float down;
    public float left;
    public float right;

    /// <summary>
    /// A handle stays non-null after its coroutine ends by itself. Update clears it once input
    /// stops or the bound is reached, and only a null handle lets a new coroutine start.
    /// </summary>
    private Coroutine leftCor = null;
    private Coroutine rightCor = null;
    private Coroutine upCor = null;
    private Coroutine downCor = null;

    public GameObject mapSprite;

    /// <summary>
    /// dragSpeed maps screen pixels to world units; it restarts at 0 on each right-button press and
    /// ramps up while the button is held.
    /// </summary>
    private Vector3 previousPosition = Vector3.zero;
    private float timeDragStarted;
    private float dragSpeed = 0.01f;
    public void Update()
    {
        // Nulling each handle after stopping it lets scrolling restart once the blocking condition
        // clears; drag input is also ignored in this branch.
        if (Game.Instance.block_canvas.Count > 0 || Game.Instance.nightCanvas.gameObject.activeInHierarchy || Game.Instance.blockCanvas.gameObject.activeInHierarchy
            || !Game.Instance.mapCamera.gameObject.activeInHierarchy || Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            if (leftCor != null)
            {
                StopCoroutine(leftCor);
            }
            leftCor = null;
            if (rightCor != null)
            {
                StopCoroutine(rightCor);
            }
            rightCor = null;
            if (upCor != null)
            {
                StopCoroutine(upCor);
            }
            upCor = null;
            if (downCor != null)
            {
                StopCoroutine(downCor);
            }
            downCor = null;
        }
        else
        {
            // When either the input or the bound test fails, the coroutine is stopped, which also
            // clears a handle left behind by a coroutine that reached the bound on its own.
            if ((Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.mousePosition.x <= 2)
                && Game.Instance.mapCamera.transform.position.x > left)
            {
                if (leftCor == null)
                {
                    leftCor = StartCoroutine(MoveCameraLeft());
                }
            }
            else
            {
                if (leftCor != null)
                {
                    StopCoroutine(leftCor);
                }
                leftCor = null;
            }

            if (Game.Instance.mapCamera.transform.position.x < right)
            {
                if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || Input.mousePosition.x >= Screen.width - 2)
                {
                    if (rightCor == null)
                    {
                        rightCor = StartCoroutine(MoveCameraRight());
                    }
                }
                else
                {
                    if (rightCor != null)
                    {
                        StopCoroutine(rightCor);
                    }
                    rightCor = null;
                }
            }
            else
            {
                if (rightCor != null)
                {
                    StopCoroutine(rightCor);
                }
                rightCor = null;
            }

            if (Game.Instance.mapCamera.transform.position.y < up)
            {
                if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) || Input.mousePosition.y >= Screen.height - 2)
                {
                    if (upCor == null)
                    {
                        upCor = StartCoroutine(MoveCameraUp());
                    }
                }
                else
                {
                    if (upCor != null)
                    {
                        StopCoroutine(upCor);
                    }
                    upCor = null;
                }
            }
            else
            {
                if (upCor != null)
                {
                    StopCoroutine(upCor);
                }
                upCor = null;
            }


            if((Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S) || Input.mousePosition.y <= 2)
                && Game.Instance.mapCamera.transform.position.y > down)
            {
                if (downCor == null)
                {
                    downCor = StartCoroutine(MoveCameraDown());
                }
            }
            else
            {
                if (downCor != null)
                {
                    StopCoroutine(downCor);
                }
                downCor = null;
            }

            // The press only records the start. Movement begins once 0.05 seconds have passed, so
            // a quick click does not nudge the view.
            if (Input.GetMouseButtonDown(1))
            {
                timeDragStarted = Time.time;
                dragSpeed = 0;
                previousPosition = Input.mousePosition;
            }
            else if (Input.GetMouseButton(1) && Time.time - timeDragStarted > 0.05f)
            {
                Vector3 currentPosition = Input.mousePosition;
                // The view moves opposite to the mouse. Example: with dragSpeed 0.05 and the mouse
                // moved 40 pixels right, x_move = (0 - 40) * 0.05 = -2, so this object shifts 2
                // units left, then is clamped between left and right. The vertical delta goes to y
                // the same way.
                float x_move = (previousPosition.x - currentPosition.x) * dragSpeed;
                float z_move = (previousPosition.y - currentPosition.y) * dragSpeed;
                float new_x = Mathf.Clamp(transform.position.x + x_move, left, right);
                float new_y = Mathf.Clamp(transform.position.y + z_move, down, up);
                transform.position = new Vector3(new_x, new_y, transform.position.z);
                previousPosition = currentPosition;
                
                // dragSpeed grows by 0.002 per dragging frame until it reaches about 0.1, which
                // takes roughly 50 frames.
                if(dragSpeed<0.1f)
                {
                    dragSpeed += 0.002f;
                }
            }
        }
    }

    /// <summary>
    /// Steps toward the left bound at 5 units per second, once per frame at end of frame, forcing z
    /// to -10; on reaching or passing the bound it snaps onto it and ends. The other three
    /// coroutines do the same on their own axis.
    /// </summary>
    IEnumerator MoveCameraLeft()
    {
        while (Game.Instance.mapCamera.transform.position.x > left)
        {
            Game.Instance.mapCamera.transform.position = Vector3.MoveTowards(Game.Instance.mapCamera.transform.position, new Vector3(left, Game.Instance.mapCamera.transform.position.y, -10), 5 * Time.deltaTime);
            yield return new WaitForEndOfFrame();
            if (Game.Instance.mapCamera.transform.position.x <= left)
            {
                Game.Instance.mapCamera.transform.position = new Vector3(left, Game.Instance.mapCamera.transform.position.y, -10);
                yield break;
            }
        }
    }
    IEnumerator MoveCameraRight()
    {
        while (Game.Instance.mapCamera.transform.position.x < right)
        {
            Game.Instance.mapCamera.transform.position = Vector3.MoveTowards(Game.Instance.mapCamera.transform.position, new Vector3(right, Game.Instance.mapCamera.transform.position.y, -10), 5 * Time.deltaTime);
            yield return new WaitForEndOfFrame();
            if (Game.Instance.mapCamera.transform.position.x >= right)
            {
                Game.Instance.mapCamera.transform.position = new Vector3(right, Game.Instance.mapCamera.transform.position.y, -10);
                yield break;
            }
        }
    }

    IEnumerator MoveCameraUp()
    {
        while (Game.Instance.mapCamera.transform.position.y < up)
        {
            Game.Instance.mapCamera.transform.position = Vector3.MoveTowards(Game.Instance.mapCamera.transform.position, new Vector3(Game.Instance.mapCamera.transform.position.x, up, -10), 5 * Time.deltaTime);
            yield return new WaitForEndOfFrame();
            if (Game.Instance.mapCamera.transform.position.y >= up)
            {
                Game.Instance.mapCamera.transform.position = new Vector3(Game.Instance.mapCamera.transform.position.x, up, -10);
                yield break;
            }
        }
    }
    IEnumerator MoveCameraDown()
    {
        while (Game.Instance.mapCamera.transform.position.y > down)
        {
            Game.Instance.mapCamera.transform.position = Vector3.MoveTowards(Game.Instance.mapCamera.transform.position, new Vector3(Game.Instance.mapCamera.transform.position.x, down, -10), 5 * Time.deltaTime);
            yield return new WaitForEndOfFrame();
            if (Game.Instance.mapCamera.transform.position.y <= down)
            {
                Game.Instance.mapCamera.transform.position = new Vector3(Game.Instance.mapCamera.transform.position.x, down, -10);
                yield break;
            }
        }
    }

    /// <summary>
    /// camVert is half the view height and camHor is half the view width (size times aspect).
    /// Vertical bounds are inset by camVert in every branch; horizontal ones depend on the active
    /// map. Example for the last branch with the sprite at x 0, size 5 and aspect 16/9: camHor is
    /// about 8.889, so left is about -6.736 and right about 6.736.
    /// </summary>
    public void SetCamera()
    {
        float camVert = gameObject.GetComponent<Camera>().orthographicSize;
        float camHor = camVert * gameObject.GetComponent<Camera>().aspect;
            
        if(Game.Instance.map2.gameObject.activeInHierarchy)
        {
            // Sprite at y 0 with size 5 gives up = 9.375 - 5 = 4.375 and down = -4.375. Here the
            // horizontal bounds are fixed offsets, not inset by camHor.
            up = mapSprite.transform.position.y + 9.375f - camVert;
            down = mapSprite.transform.position.y - 9.375f + camVert;
            left = mapSprite.transform.position.x + 3.125f;
            right = mapSprite.transform.position.x + 12.5f;
            gameObject.transform.position = new Vector3(9+mapSprite.transform.position.x, 0, -10);
        }
        else if (Game.Instance.map1.gameObject.activeInHierarchy)
        {
            up = mapSprite.transform.position.y + 9.375f - camVert;
            down = mapSprite.transform.position.y - 9.375f + camVert;
            left = mapSprite.transform.position.x;
            right = mapSprite.transform.position.x + 15.625f - camHor;
            gameObject.transform.position = new Vector3(right, 0, -10);
        }
        else
        {
            up = mapSprite.transform.position.y + 9.375f - camVert;
            down = mapSprite.transform.position.y - 9.375f + camVert;
            left = mapSprite.transform.position.x - 15.625f + camHor;
            right = mapSprite.transform.position.x + 15.625f - camHor;
            gameObject.transform.position = new Vector3(right, 0, -10);
        }

        // The map camera is clamped onto the new bounds axis by axis, keeping z, so a position
        // from the previous map cannot remain out of range.
        if (Game.Instance.mapCamera.gameObject.transform.position.x > right)
        {
            Game.Instance.mapCamera.gameObject.transform.position = new Vector3(right, Game.Instance.mapCamera.gameObject.transform.position.y, Game.Instance.mapCamera.gameObject.transform.position.z);
        }
        if (Game.Instance.mapCamera.gameObject.transform.position.x < left)
        {
            Game.Instance.mapCamera.gameObject.transform.position = new Vector3(left, Game.Instance.mapCamera.gameObject.transform.position.y, Game.Instance.mapCamera.gameObject.transform.position.z);
        }
        if (Game.Instance.mapCamera.gameObject.transform.position.y > up)
        {
            Game.Instance.mapCamera.gameObject.transform.position = new Vector3(Game.Instance.mapCamera.gameObject.transform.position.x, up, Game.Instance.mapCamera.gameObject.transform.position.z);
        }
        if (Game.Instance.mapCamera.gameObject.transform.position.y < down)
        {
            Game.Instance.mapCamera.gameObject.transform.position = new Vector3(Game.Instance.mapCamera.gameObject.transform.position.x, down, Game.Instance.mapCamera.gameObject.transform.position.z);
        }
    }
}
