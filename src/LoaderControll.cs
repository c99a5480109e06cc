using UnityEngine;
using UnityEngine.UI;

public class LoaderControll: MonoBehaviour
{  
    public Image load;
    public float speed;
    void Start(){}// Start is called before the first frame
    void Update() //Rotação para imagem loader perto do logo inicial
    { load.rectTransform.Rotate(new Vector3(0,0, Time.deltaTime * -speed));}
    /// <summary>
    /// Makes the loader visible and starts it turning clockwise at 100 degrees per second.
    /// </summary>
    public void LoadRotation()// Ativar o loader com a cor
    { load.GetComponent<Image>().color = Color.white; speed = 100; }
}
