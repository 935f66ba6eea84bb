using UnityEngine;

public class ItemUse {

	/// <summary>
	/// A single-use item is bought or earned once; a multi-use one again and again.
	/// </summary>
	public enum Use { SINGLE_USE, MULTI_USE }
}
