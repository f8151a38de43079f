using UnityEngine;

/// <summary>
/// Moves and jumps a 2D character, allowing both only while a line to its ground child hits
/// something.
/// </summary>
public class PlayerMovement : MonoBehaviour {
    private Transform myTrans;              // наша структура, которая описывает трансформацию
    private Rigidbody2D myBody;             // твердое тело нашего персонажа
    private Vector2 movement;                   // скорость перемещения по осям x и y
        
    public float speed = 500.0f;             // скорость перемещения нашего персонажа
    public float jumpHeight = 500.0f;       // высота прыжка нашего персонажа
     
    private bool isGrounded = true;     
         
    void Start()
    {
        myTrans = transform;                // получaем ссылку на трансформацию данного игрового объекта
        myBody = rigidbody2D;               // получаем ссылку на физическое тело данного игрового объекта
    }
     
    void Update()
    {
        // Looks up a child named "ground" under this object by path every frame; the object must
        // keep that child name.
        isGrounded = Physics2D.Linecast(myTrans.position, GameObject.Find(name + "/ground").transform.position, ~(1 << LayerMask.NameToLayer("Player")));  // с помощью линии проверяем достигает ли она земли
        Debug.DrawLine(myTrans.position, GameObject.Find(name + "/ground").transform.position, Color.red);      // рисуем линию для видимости в окне Scene
    }
 
    // метод перемещения нашего персонажа
    public void Move(float horizontal_input)
    {
        movement = myBody.velocity;                                 // получаем текущую скорость перемещения нашего персонажа
         
        // In the air the horizontal velocity is kept, so steering only works on the ground. At 500
        // speed and 0.02 s delta, full input gives 10 units/s.
        if (isGrounded) { movement.x = horizontal_input * speed * Time.deltaTime; }  // если мы касаемся земли, то можем перемещаться по оси x
         
        myBody.velocity = movement;                                 // устанавливаем полученную скорость перемещения
    }
 
    // метод отвечающий за прыжок нашего персонажа
    public void Jump()
    {
        // Adds to existing upward velocity; with 500 and 0.02 s delta one call adds 10 units/s.
        if (isGrounded) { myBody.velocity += jumpHeight * Vector2.up * Time.deltaTime; }  // если мы касаемся земли, то высчитываем новую скорость перемещения по оси y относительно полученной высоты прыжка
    }
}
