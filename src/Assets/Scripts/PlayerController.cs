/*
 * Reads movement axes each frame to drive the animator, then moves the Rigidbody2D in the physics
 * step. A Space press is latched in Update and consumed in FixedUpdate as spaceDown. While
 * touching a named box with empty hands, spaceDown makes the collision callback spawn that box's
 * prefab and mark the hands full. Space with full hands empties them, behind a one-second window.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private float speed = 2.0f;

    public bool isEmptyHands = true;
    /// <summary>
    /// isTimer and timer form the one-second window: while it runs, Space presses neither restart
    /// it nor empty the hands.
    /// </summary>
    private bool isTimer = false;
    private float timer;
    // Space kept for the physics step
    private bool spacePressed;
    /// <summary>
    /// True only until the next physics step clears the latch, so a pickup needs a fresh press.
    /// </summary>
    private bool spaceDown;

    public GameObject cereja;
    public GameObject farinha;
    public GameObject leite;
    public GameObject chocolate;
    public GameObject ovo;

    /// <summary>
    /// 0 means empty hands; pickups set 1 Ovo, 2 Leite, 3 Farinha, 4 Chocolate or 5 Cereja.
    /// </summary>
    private int objetoSegurado;

    private Vector2 lookDirection = new Vector2(1, 0);

    private Rigidbody2D rb2d;
    private Animator anim;

    private float vertical;
    private float horizontal;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        horizontal = Input.GetAxis("Horizontal");
        vertical = Input.GetAxis("Vertical");

        Vector2 move = new Vector2(horizontal, vertical);

        // Only updated with input, so when idle the animator keeps facing the last direction;
        // input (1,1) becomes (0.707,0.707).
        if(!Mathf.Approximately(move.x, 0.0f) || !Mathf.Approximately(move.y, 0.0f))
        {
            lookDirection.Set(move.x, move.y);
            lookDirection.Normalize();
        }

        anim.SetFloat("Look X", lookDirection.x);
        anim.SetFloat("Look Y", lookDirection.y);
        anim.SetFloat("Speed", move.magnitude);

        // Records presses made with empty hands, so a press between physics steps still reaches
        // the collision check.
        spacePressed |= Input.GetKeyDown(KeyCode.Space) && isEmptyHands;
        if (Input.GetKeyDown(KeyCode.Space) && isTimer == false){
            isTimer = true;
            timer = 1f;

            if (isEmptyHands == false){
                isEmptyHands = true;
                objetoSegurado = 0;
                Debug.Log(isEmptyHands);
                Debug.Log(objetoSegurado);
            }
        }

        if( isTimer) {
                timer -= Time.deltaTime;
                if(timer < 0){
                    isTimer = false;
                }
            }

    }

    private void FixedUpdate(){
        spaceDown = spacePressed || Input.GetKeyDown(KeyCode.Space);
        spacePressed = false;
        Vector2 position = rb2d.transform.position;

        // In FixedUpdate Time.deltaTime is the fixed step, so horizontal 1 with a 0.02 step moves
        // 2 × 0.02 = 0.04 units.
        position.x = position.x + speed * horizontal * Time.deltaTime;
        position.y = position.y + speed * vertical * Time.deltaTime;

        rb2d.MovePosition(position);
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        // Every branch needs empty hands and sets them full, so later contacts in the same step
        // spawn nothing.
        if (collision.gameObject.name == "Caixa Ovo" && isEmptyHands == true && spaceDown)
        {
            isTimer = true;
            isEmptyHands = false;  
            Instantiate(ovo, rb2d.position, Quaternion.identity);
            objetoSegurado = 1;
            Debug.Log("Ovo");
        }
        if (collision.gameObject.name == "Caixa Leite" && isEmptyHands == true && spaceDown)
        {
            isTimer = true;
            isEmptyHands = false;  
            Instantiate(leite, rb2d.position, Quaternion.identity);
            objetoSegurado = 2;
            Debug.Log("Leite");
        }
        if (collision.gameObject.name == "Caixa Farinha" && isEmptyHands == true && spaceDown)
        {
            isTimer = true;
            isEmptyHands = false;  
            Instantiate(farinha, rb2d.position, Quaternion.identity);
            objetoSegurado = 3;
            Debug.Log("Farinha");
        }
        if (collision.gameObject.name == "Caixa Chocolate" && isEmptyHands == true && spaceDown)
        {
            isTimer = true;
            isEmptyHands = false;  
            Instantiate(chocolate, rb2d.position, Quaternion.identity);
            objetoSegurado = 4;
            Debug.Log("Chocolate");
        }
        if (collision.gameObject.name == "Caixa Cereja" && isEmptyHands == true && spaceDown)
        {
            isTimer = true;
            isEmptyHands = false;  
            Instantiate(cereja, rb2d.position, Quaternion.identity);
            objetoSegurado = 5;
            Debug.Log("Cereja");
        }
    }
}
