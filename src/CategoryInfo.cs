/*
 * An empty class with no fields, marked serializable for Unity.
 */
using System;

[Serializable]
public class CategoryInfo
{
}
