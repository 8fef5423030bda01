<%@ Page Language="C#" Inherits="Chapter_3.BooksTester" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Books tester</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="SM1" runat="server" />
        <div id="output"></div>
        <script type="text/javascript">
            Type.registerNamespace("Books");
            Books.Book = function (title, author) {
                this._title = title;
                this._author = author;
            };
            Books.Book.prototype = {
                get_title: function () { return this._title; },
                get_author: function () { return this._author; },
                describe: function () { return this._title + " by " + this._author; }
            };
            Books.Book.registerClass("Books.Book");

            Books.TechnicalBook = function (title, author, topic) {
                Books.TechnicalBook.initializeBase(this, [title, author]);
                this._topic = topic;
            };
            Books.TechnicalBook.prototype = {
                get_topic: function () { return this._topic; },
                describe: function () { return Books.TechnicalBook.callBaseMethod(this, "describe") + " (" + this._topic + ")"; }
            };
            Books.TechnicalBook.registerClass("Books.TechnicalBook", Books.Book);

            var books = [new Books.Book("Small Gods", "T. Pratchett"), new Books.TechnicalBook("Learning AJAX", "A. Writer", "AJAX")];
            var lines = [];
            for (var i = 0; i < books.length; i++) {
                lines.push(Object.getTypeName(books[i]) + ": " + books[i].describe() +
                    "; is a Books.Book: " + Books.Book.isInstanceOfType(books[i]));
            }
            lines.push("Books.TechnicalBook inherits from Books.Book: " + Books.TechnicalBook.inheritsFrom(Books.Book));
            $get("output").innerHTML = lines.join("<br />");
        </script>
    </form>
</body>
</html>
