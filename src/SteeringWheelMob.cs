using UnityEngine;

public class SteeringWheelMob : MonoBehaviour {

	//area do volante na tela (coordenadas do toque, origem embaixo a esquerda)
	public Rect areaVolante = new Rect(20, 20, 300, 300);

	private float meuSteer = 0f;

	//o quanto o toque esta pra esquerda (-1) ou pra direita (1) do centro do volante
	public float GetInput(){
		meuSteer = 0f;
		foreach(Touch t in Input.touches){
			if(areaVolante.Contains(t.position)){
				float centro = areaVolante.x + areaVolante.width / 2f;
				meuSteer = (t.position.x - centro) / (areaVolante.width / 2f);
			}
		}
		if(meuSteer > 1f) meuSteer = 1f;
		if(meuSteer < -1f) meuSteer = -1f;
		return meuSteer;
	}
}
