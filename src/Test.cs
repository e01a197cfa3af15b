/*
 * Moves the object every frame along a random horizontal unit direction at speed units per second.
 * On hitting an object tagged "Wall", it gives the object a random color and picks a new
 * direction.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    public float speed = 5.0f;

    private Vector3 direction;

    void Start()
    {
        SetRandomDirection();
    }

    void Update()
    {
        transform.Translate(direction * speed * Time.deltaTime);
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Wall"))
        {
            ChangeColor();
            SetRandomDirection();
        }
    }

    void SetRandomDirection()
    {
        // Zero Y keeps motion on the XZ plane, and normalizing keeps speed the same in every
        // direction.
        direction = new Vector3(Random.Range(-1f, 1f), 0, Random.Range(-1f, 1f)).normalized;
    }

    void ChangeColor()
    {
        Renderer rend = GetComponent<Renderer>();
        if (rend != null)
        {
            rend.material.color = new Color(Random.value, Random.value, Random.value);
        }
    }
}
