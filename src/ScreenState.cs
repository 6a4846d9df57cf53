/*
 * Names five screen states: small, tall, wide, full and off.
 */
using UnityEngine;

public enum ScreenState { SMALL, TALL, WIDE, FULL, OFF};
