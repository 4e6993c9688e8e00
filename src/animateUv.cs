/*
 * Plays a sprite-sheet animation by pointing the material's main texture at one tile of a
 * uvAnimationTileX by uvAnimationTileY grid each frame.
 */
using UnityEngine;

[System.Serializable]
public class animateUv : MonoBehaviour {

	public  int uvAnimationTileX = 24  ;
	public  int uvAnimationTileY = 1  ;
	public  float framesPerSecond = 10f  ;

	public virtual void  Update (){
		var  index =  (int)(Time.time * framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY);
		
		var  size =  new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		
		var  uIndex =  index % uvAnimationTileX;
		var  vIndex =  index / (uvAnimationTileX);
		
		// Rows count down from the top. For example, with 24x1 tiles at 10 fps, t=3.05 gives index
		// 30, which wraps to 6 and gives offset (0.25, 0).
		var  offset =  new Vector2 (uIndex * size.x , (1.0f - size.y) - vIndex * size.y);
		
		renderer.material.SetTextureOffset ("_MainTex",offset);
		renderer.material.SetTextureScale ("_MainTex",size);
	}
}
