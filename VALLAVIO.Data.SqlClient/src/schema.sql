-- The tables of the shipped procedures (procedures.sql), with their keys and foreign keys.
CREATE TABLE dbo.LoaiKhoaHoc (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	TenLoaiKhoaHoc nvarchar(100) NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.KhoaHoc (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	IdLoaiKhoaHoc int NOT NULL REFERENCES dbo.LoaiKhoaHoc (Id),
	TenKhoaHoc nvarchar(100) NOT NULL,
	AnhDaiDien varchar(200) NULL,
	TomTat nvarchar(500) NOT NULL,
	GioiThieu nvarchar(max) NULL,
	MucTieu nvarchar(max) NULL,
	KyNang nvarchar(max) NULL,
	QuyTrinh nvarchar(max) NULL,
	HocPhi nvarchar(max) NULL,
	NgayCapNhat datetime NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.LienHeKhoaHoc (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	IdKhoaHoc int NOT NULL REFERENCES dbo.KhoaHoc (Id)
);
CREATE TABLE dbo.LoaiQuangCao (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	TenLoaiQuangCao nvarchar(50) NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.QuangCao (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	IdLoaiQuangCao int NOT NULL REFERENCES dbo.LoaiQuangCao (Id),
	TenQuangCao nvarchar(50) NOT NULL,
	DienGiai nvarchar(200) NULL,
	AnhDaiDien varchar(200) NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.LoaiMauWeb (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	TenLoaiMauWeb nvarchar(50) NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.MauWeb (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	IdLoaiMauWeb int NOT NULL REFERENCES dbo.LoaiMauWeb (Id),
	TieuDe nvarchar(100) NOT NULL,
	TomTat nvarchar(500) NOT NULL,
	AnhDaiDien varchar(200) NULL,
	DiemSo int NOT NULL,
	NgayCapNhat datetime NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.LoaiThietKeWeb (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	TenLoaiThietKeWeb nvarchar(100) NOT NULL,
	NoiDung nvarchar(max) NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.HoTro (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
CREATE TABLE dbo.KhachHangDeCu (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
CREATE TABLE dbo.GiangVien (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	NhomKyNang varchar(max) NOT NULL,
	TenGiangVien nvarchar(max) NOT NULL,
	TomTat nvarchar(max) NOT NULL,
	AnhDaiDien varchar(max) NULL,
	NgayCapNhat datetime NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.LoaiBaoGia (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	TenLoaiBaoGia nvarchar(100) NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.LoaiTepTin (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	LoaiTepTin nvarchar(50) NOT NULL,
	TrangThai bit NOT NULL,
	AnhDaiDien varchar(50) NULL
);
CREATE TABLE dbo.BaoGia (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	IdLoaiBaoGia int NOT NULL REFERENCES dbo.LoaiBaoGia (Id),
	TenBaoGia nvarchar(max) NOT NULL,
	DuongDan varchar(max) NOT NULL,
	IdLoaiTepTin int NOT NULL REFERENCES dbo.LoaiTepTin (Id),
	NgayCapNhat datetime NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.LienHeThietKeWeb (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	HoTen nvarchar(max) NOT NULL,
	DienThoai varchar(max) NOT NULL,
	ThuDienTu varchar(max) NOT NULL,
	IdLoaiThietKeWeb int NOT NULL REFERENCES dbo.LoaiThietKeWeb (Id),
	NoiDung nvarchar(max) NOT NULL,
	NgayCapNhat datetime NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.LoaiDichVu (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	TenLoaiDichVu nvarchar(50) NOT NULL,
	TomTat nvarchar(500) NOT NULL,
	NoiDung nvarchar(max) NOT NULL,
	AnhDaiDien varchar(200) NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.tbLoaiVideos (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	TenLoaiVideo nvarchar(100) NOT NULL,
	TrangThai bit NOT NULL
);
CREATE TABLE dbo.tbVideos (
	Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	IdLoaiVideo int NOT NULL CONSTRAINT FK_tblVideos_tblLoaiVideos REFERENCES dbo.tbLoaiVideos (Id),
	TieuDe nvarchar(100) NOT NULL,
	TomTat nvarchar(500) NOT NULL,
	MaCode varchar(50) NOT NULL,
	NgayCapNhat datetime NOT NULL,
	TrangThai bit NOT NULL
);
