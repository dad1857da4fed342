<%@ Page Language="C#" %>
<!DOCTYPE html>
<html><head><title>VALLAVIO</title></head>
<body>
<h1>VALLAVIO example site</h1>
<ul>
<li><a href="Videos.aspx">Videos</a>: the videos, and a form that adds one</li>
<li><a href="GiangVien.aspx">Teachers</a> (GiangVien)</li>
<li><a href="KhoaHoc.aspx">Courses</a> (KhoaHoc)</li>
<li><a href="QuangCao.aspx">Adverts</a> (QuangCao)</li>
</ul>
<p>Served at <%= DateTime.Now %>.</p>
</body></html>
