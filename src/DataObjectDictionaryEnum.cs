/*
 * Adds helpers for data stored as dictionaries keyed by enum member names. loadDictionaryEnum
 * fills a dictionary from DB and tops it up with any name still missing. getData and setData read
 * and change entries by key, and setData can trigger a full save of the subclass.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DataObjectDictionaryEnum : DataObject {

	private string report;
	/// <summary>
	/// countEnum, countList and newItemAdded describe only the most recent loadDictionaryEnum call.
	/// </summary>
	public int countEnum;
	public int countList;
	public int newItemAdded;

	public DataObjectDictionaryEnum() {

	}

	protected void loadDictionaryEnum <K,V> (string keyDictionary, ref Dictionary<K,V> dictionaryList, V defaultValue, K[] enumNames ) {
		
		newItemAdded = 0;
		
		// With no stored entry, every name starts at defaultValue, and that filled dictionary is
		// handed to DB.loadDataDictionary.
		if (!DB.isExist (keyDictionary)) { // dB has no save of this key
			// create new enums
			dictionaryList = new Dictionary<K, V> ();
			
			foreach(K item in enumNames) {
				dictionaryList.Add (item, defaultValue);
			}
			dictionaryList = DB.loadDataDictionary (keyDictionary, dictionaryList, true);
			
			countEnum = enumNames.Length;
			countList = dictionaryList.Count;
			
		} else {
			dictionaryList = DB.loadDataDictionary (keyDictionary, dictionaryList, true);
			// Names added to the enum since the last save get defaultValue. Example: five names
			// against four stored keys adds one entry, giving newItemAdded 1 and countList 5.
			foreach (K key in enumNames) {
				if (!dictionaryList.ContainsKey (key)){
					dictionaryList.Add (key, defaultValue);
					newItemAdded++;
					if(isLogDetailed){
						log("New item added: "+key+", with value: "+defaultValue+", in dictionary "+keyDictionary);
					}
				}
			}
			
			countEnum = enumNames.Length;
			countList = dictionaryList.Count;
			
			// Keys whose names have left the enum are not removed, so they stay in the dictionary
			// and are saved back with it.
			if(countEnum<countList && isLogDetailed){
				log(" Items removed from enum, amount: "+(countList-countEnum)+", in dictionary "+keyDictionary);
			}
			
			if(newItemAdded>0 && isLogDetailed){
				log("Total added new items: "+newItemAdded+", in dictionary "+keyDictionary);
			}
		}
	}

	protected V getData <K,V> (Dictionary<K,V> dictionaryList, K key, V notFoundDefaultValue) {
		if (dictionaryList.ContainsKey (key)) {
			if(isLogDetailed){
				log("Found key "+key.ToString());
			}
			return dictionaryList [key];
		} else {
			
			if(isLogDetailed){
				log("Cannot find key "+key.ToString());
			}
			return notFoundDefaultValue;
		}
	}

	protected void setData <K,V> (ref Dictionary<K,V> dictionaryList, K key, V valueChanged, bool saveNow) {
		// Only existing keys are updated; an unknown key changes nothing and is reported only
		// under detailed logging.
		if (dictionaryList.ContainsKey (key)) {
			string text=string.Empty;
			if (isLogDetailed) {
				// The message is built before the assignment so that it still holds the old value.
				text="Key ( "+key+" ) value changed from "+dictionaryList[key].ToString()+ " to " +valueChanged.ToString();
			}
			dictionaryList [key] = valueChanged;
			if (saveNow) {
				save();
			} else {
				if (isLogDetailed) {
					log("Not saving to database now! Key: "+key.ToString());
				}
			}
			if (isLogDetailed) {
				log(text);
			}
		} else {
			if(isLogDetailed){
				log("Cannot find key "+key.ToString()+", in dictionary "+dictionaryList.GetType().FullName);
			}
		}	
	}

	protected void setEnum<T> (string enumElementName, ref T enumReference, bool saveNow) {
		
		// If no member name matches, enumReference keeps its value, and saving still follows when
		// saveNow is set.
		foreach (T enumElementNew in Enum.GetValues(enumReference.GetType())) {
			if(enumElementNew.ToString().Equals(enumElementName)) {
				if(isLogDetailed){
					log("Found matching enum for "+enumElementName);
				}
				enumReference = enumElementNew;
				break;
			}
		} 
		if (saveNow) {
			save ();
		} else {
			if(isLogDetailed){
				log("Not saving to database now! Key: "+enumElementName);
			}
		}
	}

}
