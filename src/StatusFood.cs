/*
 * Holds one food slot's state as public fields, which clear resets to zero or false. Each copy
 * method pulls a different subset of fields from another instance and leaves the rest unchanged.
 */
using UnityEngine;

public class StatusFood {

    public int food;
	public int current;
    public int after;
	public int card;
	public bool check;
	public bool cook;
    public bool tumble;

    public StatusFood() {
        clear();
    }

    public void clear() {
        food = 0;
        current = 0;
        after = 0;
        card = 0;
        check = false;
        cook = false;
        tumble = false;
    }

    // フードの内容のみをコピーする
    public void copy(StatusFood fs) {
        // Copies food, current and card only; after and the flags keep their old values.
        food = fs.food;
        current = fs.current;
        card = fs.card;
    }

    // 調理から中継地画面にフード情報をコピー
    public void copyCookToMiddle(StatusFood fs) {
        food = fs.food;
        current = fs.current;
    }

    // 中継地から調理用に返すフード情報
    public void copyReturnStock(StatusFood fs) {
        // Copies cook but not current.
        food = fs.food;
        card = fs.card;
        cook = fs.cook;
    }

    // 次の画面に中継地からフード情報をコピー
    public void copyMiddleToNext(StatusFood fs) {
        food = fs.food;
        current = fs.current;
    }

    /// <summary>
    /// This is the only copy that carries after.
    /// </summary>
    public void copyMiddle(StatusFood fs) {
        food = fs.food;
        current = fs.current;
        after = fs.after;
    }
}
