using UnityEngine;

/// <summary>
/// Debug label that shows its parent's local scale once at start.
/// </summary>
public class TestLabel : MonoBehaviour
{

    UILabel text;

    void Awake()
    {
        text = GetComponent<UILabel>();
    }
    
    void Start()
    {
        text.text = transform.parent.localScale.ToString();
    }
}
