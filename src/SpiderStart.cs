/*
 * Any object entering this trigger asks the linked Spider to launch its first spider.
 */
using UnityEngine;

public class SpiderStart : MonoBehaviour {


	public Spider Spider1;
	
	void OnTriggerEnter () {
	
		Spider1.FirstSpider();
		
	}
	


}
