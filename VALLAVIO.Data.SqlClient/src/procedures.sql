-- The stored procedures the providers call by name (useStoredProcedure="true"), one per batch; with "false" their bodies run as command text.
CREATE PROCEDURE dbo.KhoaHoc_Insert (@Id int OUTPUT, @IdLoaiKhoaHoc int, @TenKhoaHoc nvarchar(100), @AnhDaiDien varchar(200), @TomTat nvarchar(500), @GioiThieu nvarchar(max), @MucTieu nvarchar(max), @KyNang nvarchar(max), @QuyTrinh nvarchar(max), @HocPhi nvarchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
INSERT INTO dbo.KhoaHoc (IdLoaiKhoaHoc, TenKhoaHoc, AnhDaiDien, TomTat, GioiThieu, MucTieu, KyNang, QuyTrinh, HocPhi, NgayCapNhat, TrangThai)
VALUES (@IdLoaiKhoaHoc, @TenKhoaHoc, @AnhDaiDien, @TomTat, @GioiThieu, @MucTieu, @KyNang, @QuyTrinh, @HocPhi, @NgayCapNhat, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.KhoaHoc_Update (@Id int, @IdLoaiKhoaHoc int, @TenKhoaHoc nvarchar(100), @AnhDaiDien varchar(200), @TomTat nvarchar(500), @GioiThieu nvarchar(max), @MucTieu nvarchar(max), @KyNang nvarchar(max), @QuyTrinh nvarchar(max), @HocPhi nvarchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
UPDATE dbo.KhoaHoc SET IdLoaiKhoaHoc = @IdLoaiKhoaHoc,
	TenKhoaHoc = @TenKhoaHoc,
	AnhDaiDien = @AnhDaiDien,
	TomTat = @TomTat,
	GioiThieu = @GioiThieu,
	MucTieu = @MucTieu,
	KyNang = @KyNang,
	QuyTrinh = @QuyTrinh,
	HocPhi = @HocPhi,
	NgayCapNhat = @NgayCapNhat,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.KhoaHoc_Delete (@Id int) AS
DELETE FROM dbo.KhoaHoc WHERE Id = @Id
GO
CREATE PROCEDURE dbo.KhoaHoc_GetById (@Id int) AS
SELECT * FROM dbo.KhoaHoc WHERE Id = @Id
GO
CREATE PROCEDURE dbo.KhoaHoc_Get_List AS
SELECT * FROM dbo.KhoaHoc ORDER BY Id;
SELECT COUNT(*) FROM dbo.KhoaHoc
GO
CREATE PROCEDURE dbo.KhoaHoc_GetByIdLoaiKhoaHoc (@IdLoaiKhoaHoc int) AS
SELECT * FROM dbo.KhoaHoc WHERE IdLoaiKhoaHoc = @IdLoaiKhoaHoc ORDER BY Id;
SELECT COUNT(*) FROM dbo.KhoaHoc WHERE IdLoaiKhoaHoc = @IdLoaiKhoaHoc
GO
CREATE PROCEDURE dbo.KhoaHoc_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.KhoaHoc', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.KhoaHoc', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.KhoaHoc_Find (@SearchUsingOR bit, @Id int, @IdLoaiKhoaHoc int, @TenKhoaHoc nvarchar(100), @AnhDaiDien varchar(200), @TomTat nvarchar(500), @GioiThieu nvarchar(max), @MucTieu nvarchar(max), @KyNang nvarchar(max), @QuyTrinh nvarchar(max), @HocPhi nvarchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
SELECT * FROM dbo.KhoaHoc WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiKhoaHoc IS NULL OR IdLoaiKhoaHoc = @IdLoaiKhoaHoc)
		AND (@TenKhoaHoc IS NULL OR TenKhoaHoc = @TenKhoaHoc)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@GioiThieu IS NULL OR GioiThieu = @GioiThieu)
		AND (@MucTieu IS NULL OR MucTieu = @MucTieu)
		AND (@KyNang IS NULL OR KyNang = @KyNang)
		AND (@QuyTrinh IS NULL OR QuyTrinh = @QuyTrinh)
		AND (@HocPhi IS NULL OR HocPhi = @HocPhi)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiKhoaHoc = @IdLoaiKhoaHoc OR TenKhoaHoc = @TenKhoaHoc OR AnhDaiDien = @AnhDaiDien OR TomTat = @TomTat OR GioiThieu = @GioiThieu OR MucTieu = @MucTieu OR KyNang = @KyNang OR QuyTrinh = @QuyTrinh OR HocPhi = @HocPhi OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.KhoaHoc WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiKhoaHoc IS NULL OR IdLoaiKhoaHoc = @IdLoaiKhoaHoc)
		AND (@TenKhoaHoc IS NULL OR TenKhoaHoc = @TenKhoaHoc)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@GioiThieu IS NULL OR GioiThieu = @GioiThieu)
		AND (@MucTieu IS NULL OR MucTieu = @MucTieu)
		AND (@KyNang IS NULL OR KyNang = @KyNang)
		AND (@QuyTrinh IS NULL OR QuyTrinh = @QuyTrinh)
		AND (@HocPhi IS NULL OR HocPhi = @HocPhi)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiKhoaHoc = @IdLoaiKhoaHoc OR TenKhoaHoc = @TenKhoaHoc OR AnhDaiDien = @AnhDaiDien OR TomTat = @TomTat OR GioiThieu = @GioiThieu OR MucTieu = @MucTieu OR KyNang = @KyNang OR QuyTrinh = @QuyTrinh OR HocPhi = @HocPhi OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.LoaiKhoaHoc_GetById (@Id int) AS
SELECT * FROM dbo.LoaiKhoaHoc WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LienHeKhoaHoc_GetByIdKhoaHoc (@IdKhoaHoc int) AS
SELECT * FROM dbo.LienHeKhoaHoc WHERE IdKhoaHoc = @IdKhoaHoc ORDER BY Id;
SELECT COUNT(*) FROM dbo.LienHeKhoaHoc WHERE IdKhoaHoc = @IdKhoaHoc
GO
CREATE PROCEDURE dbo.LoaiQuangCao_GetById (@Id int) AS
SELECT * FROM dbo.LoaiQuangCao WHERE Id = @Id
GO
CREATE PROCEDURE dbo.QuangCao_Insert (@Id int OUTPUT, @IdLoaiQuangCao int, @TenQuangCao nvarchar(50), @DienGiai nvarchar(200), @AnhDaiDien varchar(200), @TrangThai bit) AS
INSERT INTO dbo.QuangCao (IdLoaiQuangCao, TenQuangCao, DienGiai, AnhDaiDien, TrangThai)
VALUES (@IdLoaiQuangCao, @TenQuangCao, @DienGiai, @AnhDaiDien, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.QuangCao_Update (@Id int, @IdLoaiQuangCao int, @TenQuangCao nvarchar(50), @DienGiai nvarchar(200), @AnhDaiDien varchar(200), @TrangThai bit) AS
UPDATE dbo.QuangCao SET IdLoaiQuangCao = @IdLoaiQuangCao,
	TenQuangCao = @TenQuangCao,
	DienGiai = @DienGiai,
	AnhDaiDien = @AnhDaiDien,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.QuangCao_Delete (@Id int) AS
DELETE FROM dbo.QuangCao WHERE Id = @Id
GO
CREATE PROCEDURE dbo.QuangCao_GetById (@Id int) AS
SELECT * FROM dbo.QuangCao WHERE Id = @Id
GO
CREATE PROCEDURE dbo.QuangCao_Get_List AS
SELECT * FROM dbo.QuangCao ORDER BY Id;
SELECT COUNT(*) FROM dbo.QuangCao
GO
CREATE PROCEDURE dbo.QuangCao_GetByIdLoaiQuangCao (@IdLoaiQuangCao int) AS
SELECT * FROM dbo.QuangCao WHERE IdLoaiQuangCao = @IdLoaiQuangCao ORDER BY Id;
SELECT COUNT(*) FROM dbo.QuangCao WHERE IdLoaiQuangCao = @IdLoaiQuangCao
GO
CREATE PROCEDURE dbo.QuangCao_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.QuangCao', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.QuangCao', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.QuangCao_Find (@SearchUsingOR bit, @Id int, @IdLoaiQuangCao int, @TenQuangCao nvarchar(50), @DienGiai nvarchar(200), @AnhDaiDien varchar(200), @TrangThai bit) AS
SELECT * FROM dbo.QuangCao WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiQuangCao IS NULL OR IdLoaiQuangCao = @IdLoaiQuangCao)
		AND (@TenQuangCao IS NULL OR TenQuangCao = @TenQuangCao)
		AND (@DienGiai IS NULL OR DienGiai = @DienGiai)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiQuangCao = @IdLoaiQuangCao OR TenQuangCao = @TenQuangCao OR DienGiai = @DienGiai OR AnhDaiDien = @AnhDaiDien OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.QuangCao WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiQuangCao IS NULL OR IdLoaiQuangCao = @IdLoaiQuangCao)
		AND (@TenQuangCao IS NULL OR TenQuangCao = @TenQuangCao)
		AND (@DienGiai IS NULL OR DienGiai = @DienGiai)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiQuangCao = @IdLoaiQuangCao OR TenQuangCao = @TenQuangCao OR DienGiai = @DienGiai OR AnhDaiDien = @AnhDaiDien OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.LoaiMauWeb_GetById (@Id int) AS
SELECT * FROM dbo.LoaiMauWeb WHERE Id = @Id
GO
CREATE PROCEDURE dbo.MauWeb_Insert (@Id int OUTPUT, @IdLoaiMauWeb int, @TieuDe nvarchar(100), @TomTat nvarchar(500), @AnhDaiDien varchar(200), @DiemSo int, @NgayCapNhat datetime, @TrangThai bit) AS
INSERT INTO dbo.MauWeb (IdLoaiMauWeb, TieuDe, TomTat, AnhDaiDien, DiemSo, NgayCapNhat, TrangThai)
VALUES (@IdLoaiMauWeb, @TieuDe, @TomTat, @AnhDaiDien, @DiemSo, @NgayCapNhat, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.MauWeb_Update (@Id int, @IdLoaiMauWeb int, @TieuDe nvarchar(100), @TomTat nvarchar(500), @AnhDaiDien varchar(200), @DiemSo int, @NgayCapNhat datetime, @TrangThai bit) AS
UPDATE dbo.MauWeb SET IdLoaiMauWeb = @IdLoaiMauWeb,
	TieuDe = @TieuDe,
	TomTat = @TomTat,
	AnhDaiDien = @AnhDaiDien,
	DiemSo = @DiemSo,
	NgayCapNhat = @NgayCapNhat,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.MauWeb_Delete (@Id int) AS
DELETE FROM dbo.MauWeb WHERE Id = @Id
GO
CREATE PROCEDURE dbo.MauWeb_GetById (@Id int) AS
SELECT * FROM dbo.MauWeb WHERE Id = @Id
GO
CREATE PROCEDURE dbo.MauWeb_Get_List AS
SELECT * FROM dbo.MauWeb ORDER BY Id;
SELECT COUNT(*) FROM dbo.MauWeb
GO
CREATE PROCEDURE dbo.MauWeb_GetByIdLoaiMauWeb (@IdLoaiMauWeb int) AS
SELECT * FROM dbo.MauWeb WHERE IdLoaiMauWeb = @IdLoaiMauWeb ORDER BY Id;
SELECT COUNT(*) FROM dbo.MauWeb WHERE IdLoaiMauWeb = @IdLoaiMauWeb
GO
CREATE PROCEDURE dbo.MauWeb_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.MauWeb', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.MauWeb', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.MauWeb_Find (@SearchUsingOR bit, @Id int, @IdLoaiMauWeb int, @TieuDe nvarchar(100), @TomTat nvarchar(500), @AnhDaiDien varchar(200), @DiemSo int, @NgayCapNhat datetime, @TrangThai bit) AS
SELECT * FROM dbo.MauWeb WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiMauWeb IS NULL OR IdLoaiMauWeb = @IdLoaiMauWeb)
		AND (@TieuDe IS NULL OR TieuDe = @TieuDe)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@DiemSo IS NULL OR DiemSo = @DiemSo)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiMauWeb = @IdLoaiMauWeb OR TieuDe = @TieuDe OR TomTat = @TomTat OR AnhDaiDien = @AnhDaiDien OR DiemSo = @DiemSo OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.MauWeb WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiMauWeb IS NULL OR IdLoaiMauWeb = @IdLoaiMauWeb)
		AND (@TieuDe IS NULL OR TieuDe = @TieuDe)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@DiemSo IS NULL OR DiemSo = @DiemSo)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiMauWeb = @IdLoaiMauWeb OR TieuDe = @TieuDe OR TomTat = @TomTat OR AnhDaiDien = @AnhDaiDien OR DiemSo = @DiemSo OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.LoaiThietKeWeb_Insert (@Id int OUTPUT, @TenLoaiThietKeWeb nvarchar(100), @NoiDung nvarchar(max), @TrangThai bit) AS
INSERT INTO dbo.LoaiThietKeWeb (TenLoaiThietKeWeb, NoiDung, TrangThai)
VALUES (@TenLoaiThietKeWeb, @NoiDung, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.LoaiThietKeWeb_Update (@Id int, @TenLoaiThietKeWeb nvarchar(100), @NoiDung nvarchar(max), @TrangThai bit) AS
UPDATE dbo.LoaiThietKeWeb SET TenLoaiThietKeWeb = @TenLoaiThietKeWeb,
	NoiDung = @NoiDung,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LoaiThietKeWeb_Delete (@Id int) AS
DELETE FROM dbo.LoaiThietKeWeb WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LoaiThietKeWeb_GetById (@Id int) AS
SELECT * FROM dbo.LoaiThietKeWeb WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LoaiThietKeWeb_Get_List AS
SELECT * FROM dbo.LoaiThietKeWeb ORDER BY Id;
SELECT COUNT(*) FROM dbo.LoaiThietKeWeb
GO
CREATE PROCEDURE dbo.LoaiThietKeWeb_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.LoaiThietKeWeb', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.LoaiThietKeWeb', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.LoaiThietKeWeb_Find (@SearchUsingOR bit, @Id int, @TenLoaiThietKeWeb nvarchar(100), @NoiDung nvarchar(max), @TrangThai bit) AS
SELECT * FROM dbo.LoaiThietKeWeb WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@TenLoaiThietKeWeb IS NULL OR TenLoaiThietKeWeb = @TenLoaiThietKeWeb)
		AND (@NoiDung IS NULL OR NoiDung = @NoiDung)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR TenLoaiThietKeWeb = @TenLoaiThietKeWeb OR NoiDung = @NoiDung OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.LoaiThietKeWeb WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@TenLoaiThietKeWeb IS NULL OR TenLoaiThietKeWeb = @TenLoaiThietKeWeb)
		AND (@NoiDung IS NULL OR NoiDung = @NoiDung)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR TenLoaiThietKeWeb = @TenLoaiThietKeWeb OR NoiDung = @NoiDung OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.HoTro_Insert (@Id int OUTPUT) AS
INSERT INTO dbo.HoTro DEFAULT VALUES;
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.HoTro_Update (@Id int) AS
SELECT COUNT(*) FROM dbo.HoTro WHERE Id = @Id
GO
CREATE PROCEDURE dbo.HoTro_Delete (@Id int) AS
DELETE FROM dbo.HoTro WHERE Id = @Id
GO
CREATE PROCEDURE dbo.HoTro_GetById (@Id int) AS
SELECT * FROM dbo.HoTro WHERE Id = @Id
GO
CREATE PROCEDURE dbo.HoTro_Get_List AS
SELECT * FROM dbo.HoTro ORDER BY Id;
SELECT COUNT(*) FROM dbo.HoTro
GO
CREATE PROCEDURE dbo.HoTro_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.HoTro', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.HoTro', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.HoTro_Find (@SearchUsingOR bit, @Id int) AS
SELECT * FROM dbo.HoTro WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id))
	OR (@SearchUsingOR = 1 AND (Id = @Id))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.HoTro WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id))
	OR (@SearchUsingOR = 1 AND (Id = @Id))
GO
CREATE PROCEDURE dbo.KhachHangDeCu_Insert (@Id int OUTPUT) AS
INSERT INTO dbo.KhachHangDeCu DEFAULT VALUES;
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.KhachHangDeCu_Update (@Id int) AS
SELECT COUNT(*) FROM dbo.KhachHangDeCu WHERE Id = @Id
GO
CREATE PROCEDURE dbo.KhachHangDeCu_Delete (@Id int) AS
DELETE FROM dbo.KhachHangDeCu WHERE Id = @Id
GO
CREATE PROCEDURE dbo.KhachHangDeCu_GetById (@Id int) AS
SELECT * FROM dbo.KhachHangDeCu WHERE Id = @Id
GO
CREATE PROCEDURE dbo.KhachHangDeCu_Get_List AS
SELECT * FROM dbo.KhachHangDeCu ORDER BY Id;
SELECT COUNT(*) FROM dbo.KhachHangDeCu
GO
CREATE PROCEDURE dbo.KhachHangDeCu_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.KhachHangDeCu', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.KhachHangDeCu', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.KhachHangDeCu_Find (@SearchUsingOR bit, @Id int) AS
SELECT * FROM dbo.KhachHangDeCu WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id))
	OR (@SearchUsingOR = 1 AND (Id = @Id))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.KhachHangDeCu WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id))
	OR (@SearchUsingOR = 1 AND (Id = @Id))
GO
CREATE PROCEDURE dbo.GiangVien_Insert (@Id int OUTPUT, @NhomKyNang varchar(max), @TenGiangVien nvarchar(max), @TomTat nvarchar(max), @AnhDaiDien varchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
INSERT INTO dbo.GiangVien (NhomKyNang, TenGiangVien, TomTat, AnhDaiDien, NgayCapNhat, TrangThai)
VALUES (@NhomKyNang, @TenGiangVien, @TomTat, @AnhDaiDien, @NgayCapNhat, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.GiangVien_Update (@Id int, @NhomKyNang varchar(max), @TenGiangVien nvarchar(max), @TomTat nvarchar(max), @AnhDaiDien varchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
UPDATE dbo.GiangVien SET NhomKyNang = @NhomKyNang,
	TenGiangVien = @TenGiangVien,
	TomTat = @TomTat,
	AnhDaiDien = @AnhDaiDien,
	NgayCapNhat = @NgayCapNhat,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.GiangVien_Delete (@Id int) AS
DELETE FROM dbo.GiangVien WHERE Id = @Id
GO
CREATE PROCEDURE dbo.GiangVien_GetById (@Id int) AS
SELECT * FROM dbo.GiangVien WHERE Id = @Id
GO
CREATE PROCEDURE dbo.GiangVien_Get_List AS
SELECT * FROM dbo.GiangVien ORDER BY Id;
SELECT COUNT(*) FROM dbo.GiangVien
GO
CREATE PROCEDURE dbo.GiangVien_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.GiangVien', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.GiangVien', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.GiangVien_Find (@SearchUsingOR bit, @Id int, @NhomKyNang varchar(max), @TenGiangVien nvarchar(max), @TomTat nvarchar(max), @AnhDaiDien varchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
SELECT * FROM dbo.GiangVien WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@NhomKyNang IS NULL OR NhomKyNang = @NhomKyNang)
		AND (@TenGiangVien IS NULL OR TenGiangVien = @TenGiangVien)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR NhomKyNang = @NhomKyNang OR TenGiangVien = @TenGiangVien OR TomTat = @TomTat OR AnhDaiDien = @AnhDaiDien OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.GiangVien WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@NhomKyNang IS NULL OR NhomKyNang = @NhomKyNang)
		AND (@TenGiangVien IS NULL OR TenGiangVien = @TenGiangVien)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR NhomKyNang = @NhomKyNang OR TenGiangVien = @TenGiangVien OR TomTat = @TomTat OR AnhDaiDien = @AnhDaiDien OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.BaoGia_Insert (@Id int OUTPUT, @IdLoaiBaoGia int, @TenBaoGia nvarchar(max), @DuongDan varchar(max), @IdLoaiTepTin int, @NgayCapNhat datetime, @TrangThai bit) AS
INSERT INTO dbo.BaoGia (IdLoaiBaoGia, TenBaoGia, DuongDan, IdLoaiTepTin, NgayCapNhat, TrangThai)
VALUES (@IdLoaiBaoGia, @TenBaoGia, @DuongDan, @IdLoaiTepTin, @NgayCapNhat, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.BaoGia_Update (@Id int, @IdLoaiBaoGia int, @TenBaoGia nvarchar(max), @DuongDan varchar(max), @IdLoaiTepTin int, @NgayCapNhat datetime, @TrangThai bit) AS
UPDATE dbo.BaoGia SET IdLoaiBaoGia = @IdLoaiBaoGia,
	TenBaoGia = @TenBaoGia,
	DuongDan = @DuongDan,
	IdLoaiTepTin = @IdLoaiTepTin,
	NgayCapNhat = @NgayCapNhat,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.BaoGia_Delete (@Id int) AS
DELETE FROM dbo.BaoGia WHERE Id = @Id
GO
CREATE PROCEDURE dbo.BaoGia_GetById (@Id int) AS
SELECT * FROM dbo.BaoGia WHERE Id = @Id
GO
CREATE PROCEDURE dbo.BaoGia_Get_List AS
SELECT * FROM dbo.BaoGia ORDER BY Id;
SELECT COUNT(*) FROM dbo.BaoGia
GO
CREATE PROCEDURE dbo.BaoGia_GetByIdLoaiBaoGia (@IdLoaiBaoGia int) AS
SELECT * FROM dbo.BaoGia WHERE IdLoaiBaoGia = @IdLoaiBaoGia ORDER BY Id;
SELECT COUNT(*) FROM dbo.BaoGia WHERE IdLoaiBaoGia = @IdLoaiBaoGia
GO
CREATE PROCEDURE dbo.BaoGia_GetByIdLoaiTepTin (@IdLoaiTepTin int) AS
SELECT * FROM dbo.BaoGia WHERE IdLoaiTepTin = @IdLoaiTepTin ORDER BY Id;
SELECT COUNT(*) FROM dbo.BaoGia WHERE IdLoaiTepTin = @IdLoaiTepTin
GO
CREATE PROCEDURE dbo.BaoGia_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.BaoGia', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.BaoGia', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.BaoGia_Find (@SearchUsingOR bit, @Id int, @IdLoaiBaoGia int, @TenBaoGia nvarchar(max), @DuongDan varchar(max), @IdLoaiTepTin int, @NgayCapNhat datetime, @TrangThai bit) AS
SELECT * FROM dbo.BaoGia WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiBaoGia IS NULL OR IdLoaiBaoGia = @IdLoaiBaoGia)
		AND (@TenBaoGia IS NULL OR TenBaoGia = @TenBaoGia)
		AND (@DuongDan IS NULL OR DuongDan = @DuongDan)
		AND (@IdLoaiTepTin IS NULL OR IdLoaiTepTin = @IdLoaiTepTin)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiBaoGia = @IdLoaiBaoGia OR TenBaoGia = @TenBaoGia OR DuongDan = @DuongDan OR IdLoaiTepTin = @IdLoaiTepTin OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.BaoGia WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiBaoGia IS NULL OR IdLoaiBaoGia = @IdLoaiBaoGia)
		AND (@TenBaoGia IS NULL OR TenBaoGia = @TenBaoGia)
		AND (@DuongDan IS NULL OR DuongDan = @DuongDan)
		AND (@IdLoaiTepTin IS NULL OR IdLoaiTepTin = @IdLoaiTepTin)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiBaoGia = @IdLoaiBaoGia OR TenBaoGia = @TenBaoGia OR DuongDan = @DuongDan OR IdLoaiTepTin = @IdLoaiTepTin OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_Insert (@Id int OUTPUT, @HoTen nvarchar(max), @DienThoai varchar(max), @ThuDienTu varchar(max), @IdLoaiThietKeWeb int, @NoiDung nvarchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
INSERT INTO dbo.LienHeThietKeWeb (HoTen, DienThoai, ThuDienTu, IdLoaiThietKeWeb, NoiDung, NgayCapNhat, TrangThai)
VALUES (@HoTen, @DienThoai, @ThuDienTu, @IdLoaiThietKeWeb, @NoiDung, @NgayCapNhat, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_Update (@Id int, @HoTen nvarchar(max), @DienThoai varchar(max), @ThuDienTu varchar(max), @IdLoaiThietKeWeb int, @NoiDung nvarchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
UPDATE dbo.LienHeThietKeWeb SET HoTen = @HoTen,
	DienThoai = @DienThoai,
	ThuDienTu = @ThuDienTu,
	IdLoaiThietKeWeb = @IdLoaiThietKeWeb,
	NoiDung = @NoiDung,
	NgayCapNhat = @NgayCapNhat,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_Delete (@Id int) AS
DELETE FROM dbo.LienHeThietKeWeb WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_GetById (@Id int) AS
SELECT * FROM dbo.LienHeThietKeWeb WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_Get_List AS
SELECT * FROM dbo.LienHeThietKeWeb ORDER BY Id;
SELECT COUNT(*) FROM dbo.LienHeThietKeWeb
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_GetByIdLoaiThietKeWeb (@IdLoaiThietKeWeb int) AS
SELECT * FROM dbo.LienHeThietKeWeb WHERE IdLoaiThietKeWeb = @IdLoaiThietKeWeb ORDER BY Id;
SELECT COUNT(*) FROM dbo.LienHeThietKeWeb WHERE IdLoaiThietKeWeb = @IdLoaiThietKeWeb
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.LienHeThietKeWeb', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.LienHeThietKeWeb', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.LienHeThietKeWeb_Find (@SearchUsingOR bit, @Id int, @HoTen nvarchar(max), @DienThoai varchar(max), @ThuDienTu varchar(max), @IdLoaiThietKeWeb int, @NoiDung nvarchar(max), @NgayCapNhat datetime, @TrangThai bit) AS
SELECT * FROM dbo.LienHeThietKeWeb WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@HoTen IS NULL OR HoTen = @HoTen)
		AND (@DienThoai IS NULL OR DienThoai = @DienThoai)
		AND (@ThuDienTu IS NULL OR ThuDienTu = @ThuDienTu)
		AND (@IdLoaiThietKeWeb IS NULL OR IdLoaiThietKeWeb = @IdLoaiThietKeWeb)
		AND (@NoiDung IS NULL OR NoiDung = @NoiDung)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR HoTen = @HoTen OR DienThoai = @DienThoai OR ThuDienTu = @ThuDienTu OR IdLoaiThietKeWeb = @IdLoaiThietKeWeb OR NoiDung = @NoiDung OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.LienHeThietKeWeb WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@HoTen IS NULL OR HoTen = @HoTen)
		AND (@DienThoai IS NULL OR DienThoai = @DienThoai)
		AND (@ThuDienTu IS NULL OR ThuDienTu = @ThuDienTu)
		AND (@IdLoaiThietKeWeb IS NULL OR IdLoaiThietKeWeb = @IdLoaiThietKeWeb)
		AND (@NoiDung IS NULL OR NoiDung = @NoiDung)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR HoTen = @HoTen OR DienThoai = @DienThoai OR ThuDienTu = @ThuDienTu OR IdLoaiThietKeWeb = @IdLoaiThietKeWeb OR NoiDung = @NoiDung OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.LoaiDichVu_Insert (@Id int OUTPUT, @TenLoaiDichVu nvarchar(50), @TomTat nvarchar(500), @NoiDung nvarchar(max), @AnhDaiDien varchar(200), @TrangThai bit) AS
INSERT INTO dbo.LoaiDichVu (TenLoaiDichVu, TomTat, NoiDung, AnhDaiDien, TrangThai)
VALUES (@TenLoaiDichVu, @TomTat, @NoiDung, @AnhDaiDien, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.LoaiDichVu_Update (@Id int, @TenLoaiDichVu nvarchar(50), @TomTat nvarchar(500), @NoiDung nvarchar(max), @AnhDaiDien varchar(200), @TrangThai bit) AS
UPDATE dbo.LoaiDichVu SET TenLoaiDichVu = @TenLoaiDichVu,
	TomTat = @TomTat,
	NoiDung = @NoiDung,
	AnhDaiDien = @AnhDaiDien,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LoaiDichVu_Delete (@Id int) AS
DELETE FROM dbo.LoaiDichVu WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LoaiDichVu_GetById (@Id int) AS
SELECT * FROM dbo.LoaiDichVu WHERE Id = @Id
GO
CREATE PROCEDURE dbo.LoaiDichVu_Get_List AS
SELECT * FROM dbo.LoaiDichVu ORDER BY Id;
SELECT COUNT(*) FROM dbo.LoaiDichVu
GO
CREATE PROCEDURE dbo.LoaiDichVu_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.LoaiDichVu', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.LoaiDichVu', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.LoaiDichVu_Find (@SearchUsingOR bit, @Id int, @TenLoaiDichVu nvarchar(50), @TomTat nvarchar(500), @NoiDung nvarchar(max), @AnhDaiDien varchar(200), @TrangThai bit) AS
SELECT * FROM dbo.LoaiDichVu WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@TenLoaiDichVu IS NULL OR TenLoaiDichVu = @TenLoaiDichVu)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@NoiDung IS NULL OR NoiDung = @NoiDung)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR TenLoaiDichVu = @TenLoaiDichVu OR TomTat = @TomTat OR NoiDung = @NoiDung OR AnhDaiDien = @AnhDaiDien OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.LoaiDichVu WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@TenLoaiDichVu IS NULL OR TenLoaiDichVu = @TenLoaiDichVu)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@NoiDung IS NULL OR NoiDung = @NoiDung)
		AND (@AnhDaiDien IS NULL OR AnhDaiDien = @AnhDaiDien)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR TenLoaiDichVu = @TenLoaiDichVu OR TomTat = @TomTat OR NoiDung = @NoiDung OR AnhDaiDien = @AnhDaiDien OR TrangThai = @TrangThai))
GO
CREATE PROCEDURE dbo.LoaiVideo_GetById (@Id int) AS
SELECT * FROM dbo.tbLoaiVideos WHERE Id = @Id
GO
CREATE PROCEDURE dbo.Video_Insert (@Id int OUTPUT, @IdLoaiVideo int, @TieuDe nvarchar(100), @TomTat nvarchar(500), @MaCode varchar(50), @NgayCapNhat datetime, @TrangThai bit) AS
INSERT INTO dbo.tbVideos (IdLoaiVideo, TieuDe, TomTat, MaCode, NgayCapNhat, TrangThai)
VALUES (@IdLoaiVideo, @TieuDe, @TomTat, @MaCode, @NgayCapNhat, @TrangThai);
SET @Id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE dbo.Video_Update (@Id int, @IdLoaiVideo int, @TieuDe nvarchar(100), @TomTat nvarchar(500), @MaCode varchar(50), @NgayCapNhat datetime, @TrangThai bit) AS
UPDATE dbo.tbVideos SET IdLoaiVideo = @IdLoaiVideo,
	TieuDe = @TieuDe,
	TomTat = @TomTat,
	MaCode = @MaCode,
	NgayCapNhat = @NgayCapNhat,
	TrangThai = @TrangThai
WHERE Id = @Id
GO
CREATE PROCEDURE dbo.Video_Delete (@Id int) AS
DELETE FROM dbo.tbVideos WHERE Id = @Id
GO
CREATE PROCEDURE dbo.Video_GetById (@Id int) AS
SELECT * FROM dbo.tbVideos WHERE Id = @Id
GO
CREATE PROCEDURE dbo.Video_Get_List AS
SELECT * FROM dbo.tbVideos ORDER BY Id;
SELECT COUNT(*) FROM dbo.tbVideos
GO
CREATE PROCEDURE dbo.Video_GetByIdLoaiVideo (@IdLoaiVideo int) AS
SELECT * FROM dbo.tbVideos WHERE IdLoaiVideo = @IdLoaiVideo ORDER BY Id;
SELECT COUNT(*) FROM dbo.tbVideos WHERE IdLoaiVideo = @IdLoaiVideo
GO
CREATE PROCEDURE dbo.Video_GetPaged (@WhereClause nvarchar(max), @OrderBy nvarchar(max), @PageIndex int, @PageSize int) AS
DECLARE @Where nvarchar(max);
SET @Where = CASE WHEN LEN(@WhereClause) > 0 THEN CONCAT(N' WHERE ', @WhereClause) ELSE N'' END;
DECLARE @SQL nvarchar(max);
SET @SQL = CONCAT(N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ', COALESCE(NULLIF(@OrderBy, N''), N'Id'), N') AS [#PageIndex] FROM dbo.tbVideos', @Where,
	N') AS p WHERE [#PageIndex] > @PageIndex * @PageSize AND [#PageIndex] <= (@PageIndex + 1) * @PageSize ORDER BY [#PageIndex]');
EXEC sp_executesql @SQL, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
SET @SQL = CONCAT(N'SELECT COUNT(*) FROM dbo.tbVideos', @Where);
EXEC sp_executesql @SQL
GO
CREATE PROCEDURE dbo.Video_Find (@SearchUsingOR bit, @Id int, @IdLoaiVideo int, @TieuDe nvarchar(100), @TomTat nvarchar(500), @MaCode varchar(50), @NgayCapNhat datetime, @TrangThai bit) AS
SELECT * FROM dbo.tbVideos WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiVideo IS NULL OR IdLoaiVideo = @IdLoaiVideo)
		AND (@TieuDe IS NULL OR TieuDe = @TieuDe)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@MaCode IS NULL OR MaCode = @MaCode)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiVideo = @IdLoaiVideo OR TieuDe = @TieuDe OR TomTat = @TomTat OR MaCode = @MaCode OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
ORDER BY Id;
SELECT COUNT(*) FROM dbo.tbVideos WHERE (@SearchUsingOR = 0
		AND (@Id IS NULL OR Id = @Id)
		AND (@IdLoaiVideo IS NULL OR IdLoaiVideo = @IdLoaiVideo)
		AND (@TieuDe IS NULL OR TieuDe = @TieuDe)
		AND (@TomTat IS NULL OR TomTat = @TomTat)
		AND (@MaCode IS NULL OR MaCode = @MaCode)
		AND (@NgayCapNhat IS NULL OR NgayCapNhat = @NgayCapNhat)
		AND (@TrangThai IS NULL OR TrangThai = @TrangThai))
	OR (@SearchUsingOR = 1 AND (Id = @Id OR IdLoaiVideo = @IdLoaiVideo OR TieuDe = @TieuDe OR TomTat = @TomTat OR MaCode = @MaCode OR NgayCapNhat = @NgayCapNhat OR TrangThai = @TrangThai))
