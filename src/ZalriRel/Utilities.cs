using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using ZalriRel;

namespace ZalriRel
{	
	public class Utilities : MonoBehaviour {
		
		// Toggle a given boolean - for use in places where you would normally need to check for the true/down etc
		public static bool ToggleBoolean(bool boolean)
		{
			// toggle the boolean
			if(boolean == false)
				boolean = true;
			else
				boolean = false;
			// return the toggled boolean
			return boolean;
		}
		
		// Reverse Array's Order
		public static T[] ReverseArray<T>(T[] array){
			// Builds a new reversed array; the input array is left untouched.
			var newArray = new List<T>();
			for(int i = 0; i<array.Length; i++){
				newArray.Add(array[array.Length-i-1]);
			}
			return newArray.ToArray();
		}
		
		public static T[] PingPongArray<T>(T[] array){
			// This is the same array, not a copy, so the loop writes into the input as it reads
			// it.
			T[] invertedArray = array;
			
			for(int i = 0; i < array.Length; i ++){
				invertedArray[i] = array[array.Length-i-1];
			}
			return invertedArray;
		}
		
		/// <summary>
		/// Selection sort of array by the matching int in value; value must be at least as long as
		/// array.
		/// </summary>
		public static T[] SortArray<T>(T[] array,  int[] value, bool highestToLowest = true){
			var newArray = new List<T>();
			var newInts = new List<int>();
			var sortedArray = new List<T>();
			for (int i = 0; i < array.Length; i++)
			{
				newArray.Add(array[i]);
				newInts.Add(value[i]);
			}
			// Each pass removes one element, so the loop stops once the lists are empty; i stays
			// at 0.
			for (int i = 0; i < newArray.Count; ){
				int maxVal = newInts[i];
				int maxIndex = i;
				for (int j = 0; j< newArray.Count; j++){
					// Strict greater-than keeps the earliest of equal values, so ties stay in
					// input order when sorted highest first.
					if (newInts[j] > maxVal){
						maxVal = newInts[j];
						maxIndex = j;
					}
				}
				sortedArray.Add(newArray[maxIndex]);
				newArray.RemoveAt(maxIndex);
				newInts.RemoveAt(maxIndex);
			}
			if(!highestToLowest)
			{
				// Ascending order is the descending result reversed, so ties come out in reverse
				// input order.
				return ReverseArray(sortedArray.ToArray());
			}
			return sortedArray.ToArray();
		}
		
		/// <summary>
		/// Picks from listChoices with odds proportional to listChances; both arrays are indexed in
		/// step.
		/// </summary>
		public static int WeightedChoiceInts(int[] listChoices, int[] listChances)
		{
			// copy parameters to local stack
			var choices = listChoices;
			var chances = listChances;
			int sz = chances.Length;
			
			// sentinel
			int sum = 0;
			
			// compute the sum of all the lengths of the strings
			for (int i=0; i<sz; ++i)
				sum += chances[i];
			
			// Range with ints excludes sum; if sum is zero or less it returns 0 and the last
			// choice is picked.
			int point = UnityEngine.Random.Range(0, sum);
			int index = 0;
			
			// pull string containing point out of the array of strings
			for (int i=0; i<sz; ++i)
			{
				index = i;
				// sentinel - if the length of a string is zero, then the list can never 
				// return me the choice of that string until beyond that point
				if (chances[i] <= 0)
					continue;
				
				// With chances {1,3} and sum 4, point 0 picks index 0 and points 1 to 3 pick index
				// 1.
				if (point < chances[i])
					break;
				
				point = point - chances[i];
			}
			
			return (choices[index]);
		}
		
		// =	 =	 =	 =	 =   =   =   =   =————QUICK LABELS————=	 =	 =	 =	 =	 =
		public static void CreateLabel(GameObject labelPrefab, string text, 
		                               float x, float y, Color labelColor, int size, int varianceX = 0, int varianceY = 0)
		{
			// Variance is in hundredths of a screen unit; 5 gives up to 0.05 either way.
			float xDeviation = UnityEngine.Random.Range(-varianceX, varianceX)/100f;
			float yDeviation = UnityEngine.Random.Range(-varianceY, varianceY)/100f;
			
			x = Mathf.Clamp((x + xDeviation), 0.05f, 0.95f);// keep the given x position within the screen, while using a capped deviation
			y = Mathf.Clamp((y + yDeviation), 0.05f, 0.9f);// keep the given y position within the screen, while using a capped deviation
			
			if(labelPrefab != null)
			{
				// Position is in viewport units from 0 to 1, as GUIText uses; the clamps keep it
				// off the edges.
				GameObject label = (GameObject)Instantiate(labelPrefab, new Vector3(x,y,0), new Quaternion(0,0,0,0));
				label.guiText.fontSize = size;
				label.guiText.material.color = labelColor;
				label.guiText.text = text;
			} else
				Debug.LogError("Label prefab passed in is null.");
		}
	}
	
	/// <summary>
	/// UTILS version 1.1.		
	/// ———————————————————————
	/// EFFECTS
	///		FlashColor				–		Turns object into a flashColor and back to a previous color
	///		FlashColorNew			–		Turns an objects color into a flashColor and back to a previous color
	///		FadeIn					-		Fades an object in from 0 to 1
	///		FadeOut					–		Fades an object out from 1 to 0
	///		SetAlpha				–		Sets an object even if the renderer component is basically the shader on GUITextures
	/// TRANSFORMS
	///		MoveObject				–		Moves an object from a given point to another over 
	///		ScaleObject				–		Scales an object over X amount, in 
	/// </summary>
	
	public class Effects : MonoBehaviour {
		
		/// <summary>
		/// EFFECTS:: Call a flash on an object by first changing the objects rgb values to a given new one, and back to what it was previously
		/// </summary>
		/// <param name="obj">The object to be flashed (gameObject)</param>
		/// <param name="flashColor">Color you want to give to the object temporarily</param>
		/// <param name="flashTime">Time to flash the object</param>
		/// <returns>	_________USE WITH A CO-ROUTINE__________IEnumerator</returns>
		public static IEnumerator FlashColor(GameObject obj, Color flashColor, float flashTime = 1.0f)
		{
			// Fades towards flashColor over flashTime, then back for flashTime more.
			Color originalColor = GetObjectColor(obj);//grab original color
			float t = 0f;
			
			while(t < 1)
			{
				if (obj.GetComponent<GUIText>() != null)
				    obj.guiText.material.color = Vector4.Lerp(originalColor,flashColor,t);
				else
					obj.renderer.material.color = Vector4.Lerp(originalColor,flashColor,t);

				t += (Time.deltaTime/flashTime);
				
				yield return null;
			}
			
			// A GUIText flashes through its material, so its colour is read back from there.
			Color newColor = obj.GetComponent<GUIText>() != null ? obj.guiText.material.color : GetObjectColor(obj);
			t = 0;
			
			while(t < 1)
			{
				if (obj.GetComponent<GUIText>() != null)
				    obj.guiText.material.color = Vector4.Lerp(newColor,originalColor,t);
				else
					obj.renderer.material.color = Vector4.Lerp(newColor,originalColor,t);
				
				t += (Time.deltaTime/flashTime);
				
				yield return null;
			}
			
			// Ends on white, not on the colour read at the start.
			if (obj.GetComponent<GUIText>() != null)
				obj.guiText.material.color = Color.white;
			else
				obj.renderer.material.color = Color.white;
		}
		
		// This will flash the widget's color into flashColor and back to white, as FlashColor ends.
		public static IEnumerator FlashColorNew(UIWidget widget, Color flashColor, float flashTime = 1.0f)
		{
			float t = 0f;
			
			while(t < 1)
			{
				widget.color = Vector4.Lerp(widget.color,flashColor,t);
				
				t += (Time.deltaTime/flashTime);
				
				yield return null;
			}
			
			widget.color = Color.white;
		}
		
		/// <summary>
		/// Keeps RGB and replaces only alpha, trying GUIText, then UISprite, then the renderer's
		/// material.
		/// </summary>
		public static void SetAlpha(GameObject obj, float alpha){
			Color objColor = GetObjectColor(obj);
			Color newColor = new Color(objColor.r, objColor.g, objColor.b, alpha);
			if (obj.GetComponent<GUIText>() != null)
				obj.guiText.color = newColor;
			else if (obj.GetComponent<UISprite>() != null)
				obj.GetComponent<UISprite>().color = newColor;
			else
				obj.renderer.material.color = newColor;
		}
		
		/// <summary>
		/// EFFECTS:: Call a flash on an object by first changing the objects alpha to 0 and then fading it back in
		/// </summary>
		/// <param name="obj">The object to be flashed (gameObject)</param>
		/// <param name="time">	Time taken to fade in the object fully</param>
		/// <returns>	_________USE WITH A CO-ROUTINE__________IEnumerator</returns>
		public static IEnumerator FadeIn(GameObject obj, float time, float fadeDelay = 0f)
		{
			// Carry out the fading
			Color originalColor = GetObjectColor(obj);//grab original color
			float t = 0f;
			float r = originalColor.r;	//original r value of object color
			float g = originalColor.g;
			float b = originalColor.b;
			// Lerping from alpha 0 towards alpha t by t makes the alpha curve t squared, starting
			// slowly.
			originalColor.a = 0; //IMPORTANT! fade in from 0 as opposed to decending
			
			yield return new WaitForSeconds(fadeDelay);
			
			while(t < 1)//amount faded in
			{
				// determine which renderer is in use to apply the color - be certain to return a color
				if(obj.GetComponent<GUIText>() != null)
					obj.guiText.material.color = Vector4.Lerp(originalColor,new Vector4(r,g,b,t),t);
				else
					obj.renderer.material.color = Vector4.Lerp(originalColor,new Vector4(r,g,b,t),t);
				
				// The delay is subtracted, so time is the total including the delay; time equal to
				// fadeDelay divides by zero.
				t += (Time.deltaTime/(time-fadeDelay));
				
				yield return null;
			}
			
			// The loop's last step applies a t below 1, so the full alpha is set at the end.
			if(obj.GetComponent<GUIText>() != null)
				obj.guiText.material.color = new Vector4(r,g,b,1);
			else
				obj.renderer.material.color = new Vector4(r,g,b,1);
		}

		/// <summary>
		/// EFFECTS:: Call a flash on an object by first changing the objects alpha to 1 and then fading it out to 0
		/// </summary>
		/// <param name="obj">The object to be flashed (gameObject)</param>
		/// <param name="time">	Time taken to fade out the object fully</param>
		/// <returns>	_________USE WITH A CO-ROUTINE__________IEnumerator</returns>
		public static IEnumerator FadeOut(GameObject obj, float time, float fadeDelay = 0f)
		{
			// Carry out the fading
			Color originalColor = GetObjectColor(obj);//grab original color
			float t = 0f;
			float r = originalColor.r;	//original r value of object color
			float g = originalColor.g;
			float b = originalColor.b;
			
			yield return new WaitForSeconds(fadeDelay);
			
			while(t < 1)//amount faded out
			{
				// determine which renderer is in use to apply the color - be certain to return a color
				if (obj.GetComponent<GUIText>() != null)
					obj.guiText.material.color = Vector4.Lerp(originalColor,new Vector4(r,g,b,1-t),t);
				else
					obj.renderer.material.color = Vector4.Lerp(originalColor,new Vector4(r,g,b,1-t),t);
				
				t += (Time.deltaTime/(time-fadeDelay));			
				
				yield return null;
			}

		}
		

		/// <summary>
		/// Fades the widget's color out from its alpha to 0.
		/// </summary>
		public static IEnumerator FadeOutNew(UIWidget widget, float time, float fadeDelay = 0f){
			Color originalColor = widget.color;
			float t = 0f;
			float r = originalColor.r;	//original r value of object color
			float g = originalColor.g;
			float b = originalColor.b;
			
			yield return new WaitForSeconds(fadeDelay);
			
			while(t < 1)//amount faded out
			{
				widget.color = Vector4.Lerp(originalColor,new Vector4(r,g,b,1-t),t);
				
				t += (Time.deltaTime/(time-fadeDelay));			
				
				yield return null;
			}
		}
		
		
		/// <summary>
		/// Returns a default all-zero colour and logs an error when no supported component is
		/// found.
		/// </summary>
		private static Color GetObjectColor(GameObject obj){
			Color objColor = new Color();
			if(obj.GetComponent<GUIText>()){
				objColor = obj.GetComponent<GUIText>().color;
			}
			else if(obj.GetComponent<UISprite>()){
				objColor = obj.GetComponent<UISprite>().color;
			}
			else if(obj.GetComponent<Renderer>()){
				objColor = obj.renderer.material.color;
			} else {
				Debug.LogError("Error. The object "+obj+" does not have a valid color assigned.");
			}
			return objColor;
		}
	}
	
	
	public class Transforms : MonoBehaviour {
			
		/// <summary>
		/// _____________MOVE___________Move labels around
		/// </summary>
		/// <param name="obj">	Prefab/label in question</param>
		/// <param name="toPosition">	Position to move to</param>
		/// <param name="time"> Time taken between positions</param>
		/// <returns>	_________USE WITH A CO-ROUTINE__________IEnumerator</returns>
		public static IEnumerator MoveObject(GameObject obj, Vector3 toPosition, float time)
		{
			float t = 0f; // position between 2 points (0f - 1f)
			Vector3 originalPosition = obj.transform.position;
			
			while(t < 1)
			{
				obj.transform.position = Vector3.Lerp(originalPosition,toPosition,t);
				t += Time.deltaTime/time;
				yield return null;
			}
			// The last step applied a t below 1, so the move ends exactly on toPosition.
			obj.transform.position = toPosition;
		}
		
		public static IEnumerator ScaleObject(GameObject obj, float amount, float time)
		{
			float t = 0f; // position between 2 points (0f - 1f)
			Vector3 originalScale = obj.transform.localScale;
			
			while(t < 1)
			{
				// amount multiplies the starting scale, so 2 doubles it and 0.5 halves it.
				obj.transform.localScale = Vector3.Lerp(originalScale,new Vector3(originalScale.x*amount, originalScale.y*amount,originalScale.z*amount),t);
				t += Time.deltaTime/time;
				yield return null;
			}
			obj.transform.localScale = new Vector3(originalScale.x*amount, originalScale.y*amount,originalScale.z*amount);
		}
	}
}
