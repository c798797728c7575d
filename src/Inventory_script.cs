/*
 * Keeps up to list_capacity item names in list_of_items, with "empty" marking freed slots, and
 * redraws items_images from a fixed name-to-sprite mapping after every add or remove.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Inventory_script : MonoBehaviour {

	public Image[] items_images;
	public Sprite[] inv_sprites;
	public Game_Manager GM;
	public GameObject no_money;
	public string no_money_notice, no_space_notice;
	public Text notice_txt;

	public List<string> list_of_items = new List<string>();
	public int list_capacity = 6;

	// Use this for initialization
	void Start () {
	
	}

	public void add_item(string item){

		// Reuses the first freed slot before growing the list; when the list is full with no freed
		// slot, the item is dropped silently and only the UI refreshes.
		int slot = list_of_items.IndexOf("empty");
		if(slot >= 0){
			list_of_items[slot] = item;
		}else if(list_of_items.Count < list_capacity){
			list_of_items.Add(item);
		}
		update_UI();
	}

	public void remove_item(int slot){

		list_of_items[slot] = "empty";
		update_UI();
	}
	
	public void show_no_money(){
		no_money.SetActive(true);
		notice_txt.text = "" + no_money_notice;
	}
	public void hide_no_money(){
		no_money.SetActive(false);
	}
	public void show_no_space(){
		// Shares the no_money panel and only swaps in the no-space text.
		no_money.SetActive(true);
		notice_txt.text = "" + no_space_notice;
	}
	public void update_UI()
	{

		// Indexes items_images by list position, so it needs at least as many images as list
		// entries; an unknown name leaves that slot's previous sprite unchanged.
		for(int i = 0; i < list_of_items.Count; i++){
			if(list_of_items[i] == "health"){
				items_images[i].sprite = inv_sprites[0];
			}
			if(list_of_items[i] == "key"){
				items_images[i].sprite = inv_sprites[1];
			}
			if(list_of_items[i] == "bomb"){
				items_images[i].sprite = inv_sprites[2];
			}
			if(list_of_items[i] == "documents"){
				items_images[i].sprite = inv_sprites[3];
			}
			if(list_of_items[i] == "stolens"){
				items_images[i].sprite = inv_sprites[4];
			}
			if(list_of_items[i] == "empty"){
				items_images[i].sprite = inv_sprites[5];
			}
		}
	}

	public void use_item(int num){
		if(num < list_of_items.Count && list_of_items[num] == "health"){
			// Sets health to 160 outright rather than adding to it, then frees the slot.
			GM.health = 160;
			remove_item(num);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
