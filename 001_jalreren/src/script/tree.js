// Left menu drawn by NavTreeMenu/XMLNavTreeMenu: a folder link calls Toggle(folder text); the
// folder's block has that text as id and its first link (id "x" + text) holds the plus/minus image.
function Toggle(id) {
    var block = document.getElementById(id);
    var img = document.getElementById("x" + id).getElementsByTagName("img")[0];
    if (block.style.display == "none") {
        block.style.display = "block";
        if (img) img.src = "images/Web_btn_minus.bmp";
    } else {
        block.style.display = "none";
        if (img) img.src = "images/Web_btn_plus.bmp";
    }
}
