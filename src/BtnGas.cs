/*
 * Gas button with no overrides, so every inherited hook stays empty.
 */
using UnityEngine;

public class BtnGas : BtnVehicleControl {
	
}
