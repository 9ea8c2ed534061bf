/*
 * Builds a five-slot string array whose constructor fills only slot 0.
 */
using UnityEngine;

namespace JAPAN_STRINGS {
	public class STR_TABLE {
		public string[] str;
		public STR_TABLE(){
			str = new string[5];
			str[0] = "てすとですよ！感じも！";
		}
	}
}
