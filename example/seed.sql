-- A few rows for the example site's pages.
INSERT INTO dbo.tbLoaiVideos (TenLoaiVideo, TrangThai) VALUES (N'Hướng dẫn', 1), (N'Giới thiệu', 1);
INSERT INTO dbo.tbVideos (IdLoaiVideo, TieuDe, TomTat, MaCode, NgayCapNhat, TrangThai)
	VALUES (1, N'Bài 1: HTML', N'Trang web đầu tiên', 'abc123', '2024-05-01 08:00:00', 1);
INSERT INTO dbo.LoaiKhoaHoc (TenLoaiKhoaHoc, TrangThai) VALUES (N'Lập trình', 1);
INSERT INTO dbo.KhoaHoc (IdLoaiKhoaHoc, TenKhoaHoc, TomTat, NgayCapNhat, TrangThai) VALUES
	(1, N'ASP.NET WebForms', N'Xây dựng trang web với C#', '2024-05-01 08:00:00', 1),
	(1, N'SQL Server', N'Cơ sở dữ liệu và T-SQL', '2024-05-02 08:00:00', 1),
	(1, N'Thiết kế web', N'HTML, CSS và JavaScript', '2024-05-03 08:00:00', 1);
INSERT INTO dbo.LoaiQuangCao (TenLoaiQuangCao, TrangThai) VALUES (N'Biểu ngữ', 1);
INSERT INTO dbo.QuangCao (IdLoaiQuangCao, TenQuangCao, DienGiai, TrangThai) VALUES
	(1, N'Khai giảng tháng 6', N'Giảm 20% học phí', 1),
	(1, N'Thiết kế web trọn gói', N'Liên hệ để nhận báo giá', 1);
INSERT INTO dbo.GiangVien (NhomKyNang, TenGiangVien, TomTat, NgayCapNhat, TrangThai) VALUES
	('Web', N'Nguyễn Văn An', N'Mười năm lập trình web', '2024-05-01 08:00:00', 1),
	('SQL', N'Trần Thị Bình', N'Quản trị cơ sở dữ liệu', '2024-05-01 08:00:00', 1);
