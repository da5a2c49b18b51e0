using UnityEngine;

/// <summary>
/// Lets a pet or a payment be dragged. A pet dropped on its customer is handed over, and a payment
/// dropped on the spot marked by Arrow2 stays there; FinalScene is then told. Dropped more than 1
/// unit away, the object goes back to where it stood.
/// </summary>
public class FinalDrag : MonoBehaviour
{
    Vector3 startPos;

    // Use this for initialization
    void Start()
    {
        startPos = transform.position;
    }
    void OnMouseDrag()
    {
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(pos.x, pos.y, transform.position.z);
    }
    void OnMouseUp()
    {
        FinalScene scene = FindObjectOfType<FinalScene>();
        if (gameObject.name == "pet1" && HandOver("ch1")) scene.pet1Out();
        if (gameObject.name == "pet2" && HandOver("ch2")) scene.pet2Out();
        if (gameObject.name == "pet3" && HandOver("ch3")) scene.pet3Out();
        if (gameObject.name == "cash" && Pay()) scene.Cash1Save();
        if (gameObject.name == "cash11" && Pay()) scene.Cash2Save();
        if (gameObject.name == "cash111" && Pay()) scene.Cash3Save();
    }
    bool HandOver(string customer)
    {
        if (!Drop(customer)) return false;
        GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        return true;
    }
    bool Pay()
    {
        if (!Drop("Arrow2")) return false;
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        return true;
    }
    /// <summary>
    /// A drop that holds removes the drag, so the object is dropped once and a later tap on an
    /// armed payment is a tap.
    /// </summary>
    bool Drop(string target)
    {
        if (Vector2.Distance(transform.position, GameObject.Find(target).transform.position) > 1f)
        {
            transform.position = startPos;
            return false;
        }
        Destroy(this);
        return true;
    }
}
