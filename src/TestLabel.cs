/*
 * Shows the parent's local scale as the label text, once, at Start.
 */
using UnityEngine;

public class TestLabel : MonoBehaviour
{

    UILabel label;

    void Awake()
    {
        label = GetComponent<UILabel>();
    }
    
    void Start()
    {
        label.text = transform.parent.localScale.ToString();
    }
}
