-- Replacement of the company's web service for this repository: the database it serves.
-- 数据库dbo，包含插件的SQL用到的全部表和视图（只含读取或写入的列）。每次载入都重建数据库。
-- MariaDB以 --lower-case-table-names=1 启动，表名与SQL Server一样不区分大小写。

DROP DATABASE IF EXISTS dbo;
CREATE DATABASE dbo CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE dbo;

-- 用户表：二维码信息（PDFQRCodeDatabaseHelper），登录和姓名（Login、ApproveTaskList），电子签名（UserSignature）
CREATE TABLE IF NOT EXISTS bridavel_def_user (
    USER_ID INT NOT NULL PRIMARY KEY,
    LOGIN_NAME VARCHAR(64) NOT NULL UNIQUE,
    PASS_WORD VARCHAR(128) COLLATE utf8mb4_bin NOT NULL DEFAULT '',
    NATIVE_NAME VARCHAR(64) NOT NULL DEFAULT '',
    v_OFFICE_MOBILE VARCHAR(32) NULL,
    site_phone VARCHAR(32) NULL,
    V_PHONE_EXT VARCHAR(16) NULL,
    FAX VARCHAR(32) NULL,
    PERSONAL_EMAIL VARCHAR(128) NULL,
    SIGNATURE_CONTENT LONGBLOB NULL
);

-- 设计任务单表头：图纸封面（DrawingCoverData），也是视图snsj_ps_sj_head_v的主表
CREATE TABLE IF NOT EXISTS bridavel_ps_sj_head (
    dj_no VARCHAR(64) NOT NULL PRIMARY KEY,
    project_no VARCHAR(64) NOT NULL DEFAULT '',
    project_code VARCHAR(64) NOT NULL DEFAULT '',
    project_name VARCHAR(255) NOT NULL DEFAULT '',
    project_version VARCHAR(32) NULL,
    phase VARCHAR(64) NULL,
    specialty_code VARCHAR(32) NULL,
    delegate_unit_name VARCHAR(255) NULL,
    specialty_task_name VARCHAR(255) NULL,
    is_specialty_disable VARCHAR(8) NOT NULL DEFAULT '否',
    plan_end_date DATETIME NULL,
    participant_id VARCHAR(32) NULL,
    participant_name VARCHAR(64) NULL,
    current_state VARCHAR(32) NULL,
    wait_print_flag INT NOT NULL DEFAULT 0
);

-- 材料表（BatchEntityMaterialBanding）：批量绑定到实体的材料，列同实体扩展字典中的材料数据表
CREATE TABLE IF NOT EXISTS bridavel_def_material (
    m_id INT NOT NULL PRIMARY KEY,
    m_code VARCHAR(64) NOT NULL,
    m_name VARCHAR(255) NOT NULL,
    m_desc VARCHAR(255) NULL,
    m_extend_code VARCHAR(64) NULL,
    m_extend_desc VARCHAR(255) NULL,
    m_unit_name VARCHAR(32) NULL,
    m_remark VARCHAR(255) NULL,
    m_category VARCHAR(64) NULL
);

-- 任务单的流转记录：from_state_id 1203校核、1204审核、1205批准
CREATE TABLE IF NOT EXISTS bridavel_ps_sj_activity (
    activity_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    dj_no VARCHAR(64) NOT NULL,
    from_state_id VARCHAR(8) NOT NULL,
    activity_by VARCHAR(32) NULL,
    acitivity_user_name VARCHAR(64) NULL,
    activity_date DATETIME NULL,
    KEY (dj_no)
);

-- 任务单列表（PrintTaskListStatusData）：每条流转记录一行，没有流转记录的任务单也有一行
CREATE OR REPLACE VIEW snsj_ps_sj_head_v AS
SELECT
    h.dj_no, h.project_no, h.project_code, h.project_name, h.project_version,
    h.specialty_task_name, h.is_specialty_disable, h.plan_end_date,
    h.participant_id, h.participant_name, h.current_state, h.wait_print_flag,
    a.from_state_id, a.activity_by, a.acitivity_user_name, a.activity_date
FROM bridavel_ps_sj_head h
LEFT JOIN bridavel_ps_sj_activity a ON a.dj_no = h.dj_no;

-- 文件记录：instance_guid是文件所属的记录（水印参数的row_guid，或上传文件的单据编号）
CREATE TABLE IF NOT EXISTS FS_FILE (
    file_guid VARCHAR(36) NOT NULL PRIMARY KEY,
    instance_guid VARCHAR(64) NOT NULL,
    file_kind VARCHAR(16) NOT NULL DEFAULT '',
    folder_id INT NULL,
    file_name VARCHAR(255) NOT NULL,
    file_extension VARCHAR(16) NULL,
    file_size BIGINT NULL,
    upload_date DATETIME NULL,
    delete_flag INT NOT NULL DEFAULT 0,
    KEY (instance_guid)
);

-- 文件内容
CREATE TABLE IF NOT EXISTS FS_FILECONTENT (
    file_guid VARCHAR(36) NOT NULL PRIMARY KEY,
    file_content LONGBLOB NULL
);

-- 水印参数（PDFWaterMarkDatabaseHelper）：水印图片在FS_FILE/FS_FILECONTENT中，FS_FILE.instance_guid = row_guid
CREATE TABLE IF NOT EXISTS DWG_WATERMARK_PARAMETER (
    row_guid VARCHAR(36) NOT NULL PRIMARY KEY,
    map_code VARCHAR(16) NOT NULL,
    center_flag INT NOT NULL DEFAULT -1,
    x_coor DOUBLE NOT NULL DEFAULT 0,
    y_coor DOUBLE NOT NULL DEFAULT 0,
    rotate_range DOUBLE NOT NULL DEFAULT 0,
    transparent_degree DOUBLE NOT NULL DEFAULT 1,
    zoom_scale DOUBLE NOT NULL DEFAULT 100,
    watermark_position INT NOT NULL DEFAULT 1
);
