using UnityEngine;

/// <summary>
/// Wraps the object horizontally between the screen edges projected onto the ground plane.
/// </summary>
public class loopdetela : MonoBehaviour {
	
	
	public float num1,num2,num3,num4,num5,num6;
	public Vector2 wrap;	
	public Vector2 wrapMax;
	
	// Update is called once per frame
	public virtual void Update () {
	
		// The depth is the camera height, so the corners are projected onto the y = 0 plane for a
		// camera looking down.
		var vMin = Camera.main.ScreenToWorldPoint(new Vector3(0,0, Camera.main.transform.position.y));
        wrap = new Vector2(vMin.x - num5, vMin.z - num6);

        var vMax = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, Camera.main.transform.position.y));
        wrapMax = new Vector2(vMax.x + num5, vMax.z + num6);
		
	
			
		
			
			if (transform.position.x > wrapMax.x) {						//Se esta for maior que X na MaiorTela
				var pos = transform.position;								//Criando uma posição "pos"
					// Only x is wrapped. z is not wrapped.
					pos.x = wrap.x;
					transform.position = pos;				//E fazendo a posição dele se igualar a posição do Wrap do jogo
					}												//"posição pos" é a posição do personagem
																	//"transform.position" é a Posição do Personagem no script
					
     			if (transform.position.x < wrap.x) {							//Se esta for menor que o x na menor tela
 					var pos1 = transform.position;								//Criando posiçao "pos1"
					pos1.x = wrapMax.x;
					transform.position = pos1;			//E fazendo a posição dele se igualar a posição do Wrap
    					}
	}
}
