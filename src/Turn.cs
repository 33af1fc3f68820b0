/*
 * Drives the player piece. While it is docked on a pad, holding Space turns that pad, and
 * releasing Space or the pad reaching maxRotation launches the piece along the pad's right axis. A
 * trigger hit stops the piece on that object; a Pad there becomes the new dock and spawns the next
 * pad, while anything else, or leaving the minX to maxX band, reloads the scene. The camera eases
 * toward each docked pad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Turn : MonoBehaviour
{
    public Pad activePad;
    public float minX = -3;
    public float maxX = 3;
    /// <summary>
    /// Static so Pad can invoke it without a reference; Start adds Fire and OnDestroy removes it.
    /// </summary>
    public static FireMe fireMe = new FireMe();
    public float launchSpeed = 100;
    private Rigidbody2D rigid;
    public float posX_1 = -2;
    public float posX_2 = 0;
    public float posX_3 = 2;
    public GameObject[] pad;
    GameObject lastPad;
    public int score = 0;
    public Text scoreT;
    public float currentY = 8;

    // Start is called before the first frame update
    void Start()
    {
        fireMe.AddListener(Fire);
        rigid = GetComponent<Rigidbody2D>();
    }

    private void OnDestroy()
    {
        fireMe.RemoveListener(Fire);
    }

    // Update is called once per frame
    void Update()
    {
        if (activePad)
        {
            if (Input.GetKey(KeyCode.Space))
            {
                activePad.TurnMe();
            }

            if (Input.GetKeyUp(KeyCode.Space))
            {
                Fire();
            }
        }

        if (transform.position.x <= minX || transform.position.x >= maxX)
        {
            Die();
        }
        
        SetCam();
    }

    private void Fire()
    {
        lastPad = activePad.gameObject;
        rigid.velocity = activePad.transform.right * launchSpeed;
        // Clearing activePad stops Update from turning or firing again until the next trigger
        // docks.
        activePad = null;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        rigid.velocity = Vector2.zero;
        rigid.MovePosition(other.transform.position);
        activePad = other.GetComponent<Pad>();
        if (activePad==null)
        {
            Die();
        }
        else
        {
            InstantiateNew();
        }
    }

    void SetCam()
    {
        if (activePad)
        {
            Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0,activePad.transform.position.y+4,-10),Time.deltaTime*5);
        }
    }

    void InstantiateNew()
    {
        score+=1;
        scoreT.text = score.ToString();
        GameObject go = Instantiate(pad[Random.Range(0, pad.Length)]);
        // Spawns stack 4 units apart: from 8, the first new pad sits at its prefab position plus
        // 12.
        currentY += 4;
        go.transform.position += Vector3.up*(currentY);
    }

    void Die()
    {
        Debug.LogError("GGWP");
        Destroy(gameObject);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
