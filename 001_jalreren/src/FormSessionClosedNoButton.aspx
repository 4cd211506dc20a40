<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Session closed</title></head>
<body>
  <p>The session has closed. Log in again.</p>
</body>
</html>
